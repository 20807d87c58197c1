/*
 * Load and save contract for one persisted object of type T.
 */
namespace NorsaBex.DrareVan.Data.Interfaces
{
    public interface IRepository<T>
    {
        T Load();

        void Save(T item);
    }
}
