using FillBlank.Model;

namespace FillBlank.MessageInfrastructure
{
    /// <summary>
    /// Класс для передачи информации об 
    /// одном дипломе
    /// </summary>
    public class DiplomMessageCommunicator
    {
        /// <summary>
        /// Информация о дипломе
        /// </summary>
        public Diplom Dpl { get; set; }
    }
}
