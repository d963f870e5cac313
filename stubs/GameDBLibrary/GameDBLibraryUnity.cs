// Replacement for GameDBLibraryUnity (the DB library's Unity web layer): the game only installs these; this build sends no requests.
namespace GameDBLibraryUnity
{
    public class WebRequest : GameDBLibrary.IWebRequest { }
    public class FormFactory : GameDBLibrary.IFormFactory { }
}
