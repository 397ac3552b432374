// Plain stand-in for the mshtml COM interop interfaces, written from MapBrowser's calls:
// the document's parent window runs a script. Nothing implements it here; under Mono the
// WebBrowser has no document, so the client's own catch blocks handle the missing map.
namespace mshtml
{
    public interface IHTMLWindow2
    {
        object execScript(string code, string language);
    }

    public interface IHTMLDocument2
    {
        IHTMLWindow2 parentWindow { get; }
    }
}
