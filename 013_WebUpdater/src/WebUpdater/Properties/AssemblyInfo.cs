using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("EasyPay.Tests")]
