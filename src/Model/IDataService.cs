using System.Collections.ObjectModel;

namespace FillBlank.Model
    {
    /// <summary>
    /// Интерфейс для реализации служб данных приложения
    /// </summary> 
    /// <remarks>
    /// Каждый конкретный ЦБД  для реализации обязан 
    /// реализовать интерфейс IDataService.
    /// </remarks>
    public interface IDataService
        {
/// <summary>
///  Получить коллекцю дипломов из хранилища
/// </summary>
/// <returns>
/// Список дипломов, хранимых в ЦБД
/// </returns>
        ObservableCollection<Diplom> GetDiploms();

/// <summary>
/// Добавить диплом в хранилище
/// </summary>
/// <param name="dpl">Новый диплом</param>
/// <returns>
/// количество модифицированных в таблице записей
/// (0,1)
/// </returns>
        int CreateDiplom(Diplom dpl);

        /// <summary>
        /// Обновить данные по дипломам в хранилище.
        /// </summary>
        /// <param name="dpl">Новые данные диплома для обновления</param>
        /// <returns>
        /// количество модифицированных в таблице записей
        /// (0,1)
        /// </returns>
      int UpdateDiplom(Diplom dpl);

      /// <summary>
      /// Удалить информацию об одном дипломе
      /// </summary>
      /// <param name="dpl">Данные о дипломе</param>
      /// <returns>
      /// количество модифицированных в таблице записей
      /// (0,1)
      /// </returns>
      int DeleteDiplom(Diplom dpl);


        }
    }
