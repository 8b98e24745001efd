/*
 * Declares create, update, save, load and delete operations that return nothing, so results are
 * exposed only through DataSource and the status properties, of which only ResultType is settable.
 */
namespace EasyPay.Model
{
    public interface IModel
    {
        void Create(object obj);
        void Update(object obj);
        void Save(object obj);
        void Load(object obj);
        void Delete(object obj);
        object DataSource { get; }
        string Message { get; }
        string ExceptionMsg { get; }
        string ErrorCode { get; }
        Enums.Result ResultType { get; set; }
    }
}
