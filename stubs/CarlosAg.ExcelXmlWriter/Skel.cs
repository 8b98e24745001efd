namespace CarlosAg.ExcelXmlWriter { class _S{} }
