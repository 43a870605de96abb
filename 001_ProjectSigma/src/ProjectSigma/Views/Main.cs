using System.Windows.Forms;
using System.Xml.Serialization;

namespace ObroBex
{
    enum TopView
    {
        ProjectGantt
    }
}
