using FillBlank.Model;

namespace FillBlank.MessageInfrastructure
{
    /// <summary>
    /// Класс для обмена информацией в диалог
    /// с видом, описанным данной 
    /// моделью представления
    /// </summary>
    public class DialogMessageCommunicator
    {
        /// <summary>
        /// Сервис данных
        /// </summary>
        public IDataService Srp { get; set; }
    }
}
