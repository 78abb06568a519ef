/*
 * Defines a common base class for data forms that inherits everything from VCLibDataForm
 * unchanged.
 */
using VCLib.Client;

namespace App.BaseForms
{
    public class DataFormBase : VCLibDataForm
    {
        public DataFormBase()
        {
        }
    }
}
