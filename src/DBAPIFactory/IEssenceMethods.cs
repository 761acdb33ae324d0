/*
 * Contracts for reading all items, from an optional database path, and for adding one.
 */
namespace Client_App.DBAPIFactory;

public interface IEssenceMethods
{
}

public interface IEssenceMethods<T> : IEssenceMethods
{
    List<T> GetAll(string path = null);

    void Add(T item);
}
