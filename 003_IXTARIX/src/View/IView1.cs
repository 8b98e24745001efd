/*
 * Declares view callbacks: Notify reports an outcome, RenderView receives an object, and Hash
 * holds key-value data.
 */
using System.Collections.Specialized;
using static EasyPay.Enums;

namespace IXTARIX.View
{
    public interface IView1
    {
        void Notify(string strMessage, string excMessage, Result resultType, string errorCode);

        void Initialize();

        void RenderView(object obj);

        HybridDictionary Hash { get; set; }
    }
}
