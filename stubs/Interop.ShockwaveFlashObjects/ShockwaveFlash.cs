// Stand-in for the Flash Player object (a renderer that cannot run here). It draws nothing: it
// keeps the movie, the variables and the play state that it is told, so the program runs.
using System.Collections.Generic;

namespace ShockwaveFlashObjects
{
    public class ShockwaveFlash
    {
        Dictionary<string, string> _Variables = new Dictionary<string, string>();

        public string Movie { get; set; }

        public bool Playing { get; private set; }

        public void SetVariable(string name, string value)
        {
            _Variables[name] = value;
        }

        public string GetVariable(string name)
        {
            string value;
            return _Variables.TryGetValue(name, out value) ? value : null;
        }

        public void Play()
        {
            Playing = true;
        }

        public void Stop()
        {
            Playing = false;
        }
    }
}
