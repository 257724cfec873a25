using Microsoft.Win32;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Synchro
{
}
