/*
 * Windows Forms editor for an actor address record. It binds each input control to one column of
 * FormBindings and registers that control with the DataFormBase base class, one pair of calls per
 * field. Address exposes the base Entity as FormBindings.
 */
using System.Windows.Forms;

using VCLib.Client;
using VCLib.Common;
using VCLib.Exceptions;

using App.BaseForms;

using MELSAREL.Entities;

namespace ORG.Client
{
    #region ActorAddressForm

    /// <summary>
    /// Форма, предоставляющая пользователю возможность просмотреть и отредактировать данные
    /// сущности «адрес участника системы».
    /// </summary>
    public partial class ActorAddressForm : DataFormBase
    {
        #region Конструктор по умолчанию

        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        public ActorAddressForm ()
        {
            // Builds the form's controls, which InitializeDataBindings then binds by field name.
            InitializeComponents ();
        }

        #endregion

        #region Свойства

        /// <summary>
        /// Адрес участника системы.
        /// </summary>
        private FormBindings Address
        {
            // A direct cast, so an Entity of any other type throws InvalidCastException, and a
            // null Entity yields null.
            get { return (FormBindings) Entity; }
        }

		#endregion

		#region Методы

		/// <summary>
		/// Each control is bound to its column and then registered. A new field needs both calls,
		/// or it is either unbound or unknown to the base form.
		/// </summary>
		protected override void InitializeDataBindings()
		{
			ActorVCLibLinkBox.Bind(FormBindings.ActorColumn);
			RegisterControl(ActorVCLibLinkBox);
			AddressTextDbcTextBox.Bind(FormBindings.AddressTextColumn);
			RegisterControl(AddressTextDbcTextBox);
			LandCadastreIdDbcTextBox.Bind(FormBindings.LandCadastreIdColumn);
			RegisterControl(LandCadastreIdDbcTextBox);
			GeoPositionDbcTextBox.Bind(FormBindings.GeoPositionColumn);
			RegisterControl(GeoPositionDbcTextBox);
			DateBeginVCLibDateBox.Bind(FormBindings.DateBeginColumn);
			RegisterControl(DateBeginVCLibDateBox);
			DateEndVCLibDateBox.Bind(FormBindings.DateEndColumn);
			RegisterControl(DateEndVCLibDateBox);
			ActorAddressTypeVCLibLinkBox.Bind(FormBindings.ActorAddressTypeColumn);
			RegisterControl(ActorAddressTypeVCLibLinkBox);
			codeDbcTextBox.Bind(FormBindings.CodeColumn);
			RegisterControl(codeDbcTextBox);
			postIndexDbcTextBox.Bind(FormBindings.PostIndexColumn);
			RegisterControl(postIndexDbcTextBox);
			fiasIdDbcTextBox.Bind(FormBindings.FiasIdColumn);
			RegisterControl(fiasIdDbcTextBox);
		}

        #endregion
    }

    #endregion
}
