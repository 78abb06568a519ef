using System.Windows.Forms;

using VCLib.Client;
using VCLib.Common;
using VCLib.Exceptions;

using App.BaseForms;

using MELSAREL.Entities;

namespace ActorAddressEditor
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
            InitializeComponents ();
        }

        #endregion

        #region Свойства

        /// <summary>
        /// Адрес участника системы.
        /// </summary>
        private FormBindings Address
        {
            get { return (FormBindings) Entity; }
        }

		#endregion

		#region Методы

		protected override void BindControls()
		{
			ActorVCLibLinkBox.Bind(FormBindings.ActorProperty);
			RegisterControl(ActorVCLibLinkBox);
			AddressTextDbcTextBox.Bind(FormBindings.AddressTextProperty);
			RegisterControl(AddressTextDbcTextBox);
			LandCadastreIdDbcTextBox.Bind(FormBindings.LandCadastreIdProperty);
			RegisterControl(LandCadastreIdDbcTextBox);
			GeoPositionDbcTextBox.Bind(FormBindings.GeoPositionProperty);
			RegisterControl(GeoPositionDbcTextBox);
			DateBeginVCLibDateBox.Bind(FormBindings.DateBeginProperty);
			RegisterControl(DateBeginVCLibDateBox);
			DateEndVCLibDateBox.Bind(FormBindings.DateEndProperty);
			RegisterControl(DateEndVCLibDateBox);
			ActorAddressTypeVCLibLinkBox.Bind(FormBindings.ActorAddressTypeProperty);
			RegisterControl(ActorAddressTypeVCLibLinkBox);
			codeDbcTextBox.Bind(FormBindings.CodeProperty);
			RegisterControl(codeDbcTextBox);
			postIndexDbcTextBox.Bind(FormBindings.PostIndexProperty);
			RegisterControl(postIndexDbcTextBox);
			fiasIdDbcTextBox.Bind(FormBindings.FiasIdProperty);
			RegisterControl(fiasIdDbcTextBox);
		}

        #endregion
    }

    #endregion
}
