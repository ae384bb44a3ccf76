/*
 * Wraps a single BlankContext for the service's lifetime. GetDiploms copies every row into a new
 * collection, and those entities stay tracked by the same context. Because of that, UpdateDiplom
 * only needs SaveChanges to store edits made to them. The context is released when the service is
 * disposed.
 */
using System.Collections.ObjectModel;

namespace FillBlank.Model
{
    public class DataService : IDataService, System.IDisposable
    {
        /// <summary>
        /// The same context serves every call, so its tracked entities are the objects the main
        /// view model edits.
        /// </summary>
        BlankContext context = new BlankContext();
        public DataService()
        {
          
        }
        
        public ObservableCollection<Diplom> GetDiploms()
        {
          
            ObservableCollection<Diplom> val = new ObservableCollection<Diplom>();
            foreach (Diplom diplom in context.Diploms)
            {
                val.Add(diplom);
            }
            return val;

        }

        /// <summary>
        /// SaveChanges fills in the database-generated Id, which is returned to the caller.
        /// </summary>
        public int CreateDiplom(Diplom dpl)
        {
            context.Diploms.Add(dpl);
            context.SaveChanges();
            return dpl.Id; 
        }

        /// <summary>
        /// Stores whatever tracked changes the context holds, which includes edits made to dpl if
        /// it came from GetDiploms.
        /// </summary>
        public int UpdateDiplom(Diplom dpl)
        {
                       
            context.SaveChanges();
            return dpl.Id;
        }

        /// <summary>
        /// Marks the tracked entity for removal, saves, and always returns 0.
        /// </summary>
        public int DeleteDiplom(Diplom dpl)
        {
            context.Diploms.Remove(dpl);
            context.SaveChanges();
            return 0;
        }


        #region IDisposable Support

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
              
                context.Dispose();
   
            }
        }
        public void Dispose()
        {
            // Не изменяйте этот код.  Разместите код очистки выше в методе Dispose(bool disposing).
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion

    }
}
