namespace EasyPay.View
{
    /// <summary>
    /// Base of the EasyPay pages: the page base of the TDS module (003_IXTARIX/src/View/
    /// BasePage.aspx.cs, compiled into this assembly as it stands) under the EasyPay name.
    /// </summary>
    public class BasePage : IXTARIX.View.BasePage
    {
    }
}
