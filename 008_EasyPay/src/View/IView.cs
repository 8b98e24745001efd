/*
 * Contract for views: initialization, rendering an untyped object, result notifications, and a
 * settable key-value dictionary.
 */
using System.Collections.Specialized;

namespace EasyPay.View
{
    public interface IView
    {
        void Notify(string strMessage, string excMessage, Enums.Result resultType, string errorCode);

        void Initialize();

        void RenderView(object obj);

        HybridDictionary Hash { get; set; }
    }
}
