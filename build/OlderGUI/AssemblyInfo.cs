// OlderGuiTests drive the Controller and its startup arguments, which are internal.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Belmevel.Tests")]
