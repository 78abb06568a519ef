/*
 * Empty base class that puts the staff position form under VCLibDataForm.
 */
using VCLib.Client;

namespace App.Components
{
	public class StaffPositionFormBase : VCLibDataForm
	{
		public StaffPositionFormBase()
		{
		}
	}
}
