namespace Telerik.Reporting { class _S{} }
