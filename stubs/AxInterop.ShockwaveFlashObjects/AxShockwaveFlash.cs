// Stand-in for the Windows Forms wrapper of the Flash Player control. Mono cannot host ActiveX,
// so it is a plain Control that hands each call to the stand-in player object and paints nothing.
using System.ComponentModel;
using System.Windows.Forms;
using ShockwaveFlashObjects;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Control, ISupportInitialize
    {
        ShockwaveFlash _Ocx = new ShockwaveFlash();

        public AxHost.State OcxState { get; set; }

        public string Movie
        {
            get { return _Ocx.Movie; }
            set { _Ocx.Movie = value; }
        }

        public bool Playing
        {
            get { return _Ocx.Playing; }
        }

        public void SetVariable(string name, string value)
        {
            _Ocx.SetVariable(name, value);
        }

        public string GetVariable(string name)
        {
            return _Ocx.GetVariable(name);
        }

        public void Play()
        {
            _Ocx.Play();
        }

        public void Stop()
        {
            _Ocx.Stop();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
