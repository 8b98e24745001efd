/*
 * Contract a view implements: initialize, render any object, report a result with messages and
 * code, expose a Hash dictionary.
 */
using System.Collections.Specialized;
using System.Web.UI;
using EasyPay;

namespace CALDABEX.View
{
	/// <summary>
	/// Summary description for IView1.
	/// </summary>
	public interface IView1
	{
		void Notify(string strMessage, string excMessage, Enums.Result resultType, string errorCode);
		void Initialize();
		HybridDictionary Hash{get; set;}
		void RenderView(object obj);
	}
}
