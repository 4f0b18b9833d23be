using Dalveria.LogClientApp.Properties;
using System.Windows.Forms;

namespace Dalveria.LogClientApp
{
    /// <summary>
    /// mal kontrolleri üzerindeki değişiklikleri eklenen kontroller üzerinden diğer uygulama noktalarından değiştirmeyi amaçlıyoruz. 
    /// </summary>
    public class FormControls
    {
        /// <summary>
        /// status lebelinin güncellenmesi için kullanılıyor
        /// </summary>
        public Label StatusTextLabel { get; set; }
        /// <summary>
        /// form enabled özelliklerinin güncellenmesi için kullanılıyor. 
        /// Geri çağırıldığında bitti durumundayken daha fazlaa cevabın işlenmesi durumunu engelliyor.
        /// </summary>
        public Button ExtractButton { get; set; }
        /// <summary>
        /// form enabled özelliklerinin güncellenmesi için kullanılıyor. 
        /// Geri çağırıldığında bitti durumundayken daha fazlaa cevabın işlenmesi durumunu engelliyor.
        /// </summary>
        public Button LogFileSrcBtn { get; set; }
        /// <summary>
        /// form enabled özelliklerinin güncellenmesi için kullanılıyor. 
        /// Geri çağırıldığında bitti durumundayken daha fazlaa cevabın işlenmesi durumunu engelliyor.
        /// </summary>
        public Button PrivateKeySrcBtn { get; set; }
        /// <summary>
        /// form enabled özelliklerinin güncellenmesi için kullanılıyor. 
        /// Geri çağırıldığında bitti durumundayken daha fazlaa cevabın işlenmesi durumunu engelliyor.
        /// </summary>
        public Button DestinationFolderBtn { get; set; }
        /// <summary>
        /// işlem durumu mesajlarının gösterilmesi için kullanılıyor
        /// </summary>
        public TextBox ProgressResult { get; set; }
    }
}
