/*
 * Relays the FileSelected callback to the parent control by wrapping the project id in an event
 * object, raising it, and passing back any value the handlers changed.
 */
namespace AxTorsaRixFileSelUI_11 
{
    using TorsaRixFileSelUI_11;
  
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxFileSelUIEventMulticaster : TorsaRixFileSelUI_11.__FileSelUI
    {
        
        private AxFileSelUI parent;
        
        public AxFileSelUIEventMulticaster(AxFileSelUI parent) 
        {
            this.parent = parent;
        }
        
        public virtual void FileSelected(ref int lProjectID)
        {
            __FileSelUI_FileSelectedEvent e = new __FileSelUI_FileSelectedEvent(lProjectID);
            parent.RaiseOnFileSelected(parent, e);
            // Copying the id back lets a handler's change reach the caller through the ref
            // parameter.
            lProjectID = e.lProjectID;
        }
    }
}
