namespace Dalveria.CryptoService.Object
{
    /// <summary>
    /// Şifre çözme sonuçları; alanları uygulamanın RetVal sınıfıyla aynıdır.
    /// </summary>
    public class RetVal : Dalveria.LogClientApp.LocalObject.RetVal
    {
    }
}
