// Stand-in for System.Windows.Forms.AxHost, the ActiveX container, which Mono does not implement (its
// constructor throws). It is compiled into AxInterop.ICE_GTRADELib only off Windows. Like the real
// container it creates the component when the control's handle is created: an instance of the class of
// this assembly whose [Guid] is the class id given to the constructor and that is not ComImport; then
// AttachInterfaces and CreateSink. When the handle is destroyed, DetachSink, and the component is dropped.
namespace System.Windows.Forms
{
    using System.Runtime.InteropServices.ComTypes;

    public abstract class AxHost : Control
    {
        private readonly Guid clsid;
        private object ocx;
        private AboutBoxDelegate aboutBoxDelegate;

        protected AxHost(string clsid)
        {
            this.clsid = new Guid(clsid);
        }

        protected delegate void AboutBoxDelegate();

        public enum ActiveXInvokeKind
        {
            MethodInvoke
        }

        public object GetOcx()
        {
            return this.ocx;
        }

        protected virtual void AttachInterfaces()
        {
        }

        protected virtual void CreateSink()
        {
        }

        protected virtual void DetachSink()
        {
        }

        protected void SetAboutBoxDelegate(AboutBoxDelegate d)
        {
            this.aboutBoxDelegate = d;
        }

        /// <summary>
        /// The host's about-box command: calls the delegate the control registered.
        /// </summary>
        public void ShowAboutBox()
        {
            if (this.aboutBoxDelegate != null)
            {
                this.aboutBoxDelegate();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (this.ocx == null)
            {
                Type type = Array.Find(typeof(AxHost).Assembly.GetTypes(), t => t.GUID == this.clsid && !t.IsImport);
                this.ocx = Activator.CreateInstance(type);
                this.AttachInterfaces();
                this.CreateSink();
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (!this.RecreatingHandle)
            {
                this.DetachSink();
                this.ocx = null;
            }
            base.OnHandleDestroyed(e);
        }

        [AttributeUsage(AttributeTargets.Class)]
        public sealed class ClsidAttribute : Attribute
        {
            public ClsidAttribute(string clsid)
            {
            }
        }

        public class InvalidActiveXStateException : Exception
        {
            public InvalidActiveXStateException(string name, ActiveXInvokeKind type)
                : base(name + " needs the ActiveX control, which is not created yet.")
            {
            }
        }

        /// <summary>
        /// Advises the sink on the source's connection point for the event interface's GUID;
        /// Disconnect unadvises it.
        /// </summary>
        public class ConnectionPointCookie
        {
            private IConnectionPoint connectionPoint;
            private int cookie;

            public ConnectionPointCookie(object source, object sink, Type eventInterface)
            {
                Guid iid = eventInterface.GUID;
                ((IConnectionPointContainer) source).FindConnectionPoint(ref iid, out this.connectionPoint);
                this.connectionPoint.Advise(sink, out this.cookie);
            }

            public void Disconnect()
            {
                if (this.connectionPoint != null)
                {
                    this.connectionPoint.Unadvise(this.cookie);
                    this.connectionPoint = null;
                }
            }
        }
    }
}
