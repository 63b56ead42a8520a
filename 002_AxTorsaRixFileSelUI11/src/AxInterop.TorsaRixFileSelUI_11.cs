/*
 * Hosts the file-selection ActiveX control and passes its one event on to managed handlers.
 * AttachInterfaces casts the object from GetOcx to _FileSelUI and keeps it in ocx. CreateSink then
 * wraps this host in a multicaster and connects it to ocx's connection point for __FileSelUI, so
 * it relies on ocx already being set. DetachSink disconnects that connection again.
 * RaiseOnFileSelected hands an event to the FileSelected subscribers, and every step swallows its
 * own exceptions.
 */
#pragma warning disable 1591

namespace AxTorsaRixFileSelUI_11
{
    /// <summary>
    /// Support class for the 'AxTorsaRixFileSelUI_11.AxFileSelUI' ActiveX control.
    /// </summary>
    [global::System.ComponentModel.DefaultEvent(@"FileSelected")]
    [global::System.ComponentModel.DesignTimeVisible(true)]
    [global::System.Windows.Forms.AxHost.ClsidAttribute("{a9cf7772-8f03-4088-9ac4-98e3db85f170}")]
    public class AxFileSelUI : System.Windows.Forms.AxHost
    {

        /// <summary>
        /// Set only in AttachInterfaces.
        /// </summary>
        private TorsaRixFileSelUI_11._FileSelUI ocx;

        private AxFileSelUIEventMulticaster eventMulticaster;

        /// <summary>
        /// Set by CreateSink and used by DetachSink to undo the connection.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        public event __FileSelUI_FileSelectedEventHandler FileSelected;

        /// <summary>
        /// The CLSID of FileSelUIClass; it must match the ClsidAttribute on the class.
        /// </summary>
        public AxFileSelUI() : 
                base("a9cf7772-8f03-4088-9ac4-98e3db85f170")
        {
        }

        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxFileSelUIEventMulticaster(this);
                // This uses ocx, so AttachInterfaces must have run first. If connecting throws,
                // the exception is swallowed and no sink is advised.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(TorsaRixFileSelUI_11.__FileSelUI));
            }
            catch (System.Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // If the object does not implement _FileSelUI, the cast throws, the catch swallows
                // the exception and ocx stays null.
                this.ocx = ((TorsaRixFileSelUI_11._FileSelUI)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }

        internal void RaiseOnFileSelected(object sender, __FileSelUI_FileSelectedEvent e)
        {
            // With no subscribers the event is null, and invoking it would throw.
            if ((this.FileSelected != null))
            {
                this.FileSelected(sender, e);
            }
        }
    }

    public delegate void __FileSelUI_FileSelectedEventHandler(object sender, __FileSelUI_FileSelectedEvent e);

    /// <summary>
    /// Helper class to contain the parameter(s) received as part of the FileSelected event.
    /// </summary>
    public class __FileSelUI_FileSelectedEvent
    {

        /// <summary>
        /// It is a public field, so a handler can change it on the args object it receives.
        /// </summary>
        public int lProjectID;

        public __FileSelUI_FileSelectedEvent(int lProjectID)
        {
            this.lProjectID = lProjectID;
        }
    }
}
