using GEst.UI;
using VCLib.Common;
using VCLib.Entities;
using IxbeVel.Client;
using ZENDEVIA.Entities;
using ORG.Client;

namespace ActivitySettings
{
    /// <summary>
    /// Форма установки параметров мероприятий
    /// </summary>
    public partial class ActivitySettingsSetForm : App.Components.StaffPositionFormBase
    {
        #region Поля
        /// <summary>
        /// Элемент управления даты начала
        /// </summary>
        private DateBoxes.DateBox DateBeginVCLibDateBox;
        /// <summary>
        /// Заголовок поля даты начала
        /// </summary>
        private System.Windows.Forms.Label DateBeginLabel;
        /// <summary>
        /// Элемент управления заголовка поля даты окончания
        /// </summary>
        private System.Windows.Forms.Label DateEndLabel;
        /// <summary>
        /// Элемент управления даты окончания
        /// </summary>
        private DateBoxes.DateBox DateEndVCLibDateBox;
        /// <summary>
        /// Элемент управления списка типов настройки
        /// </summary>
        private ComboBoxes.DbcComboBox SettingTypeDbcComboBoxTbl;
        /// <summary>
        /// Элемент управления заголовка списка типов настройки
        /// </summary>
        private System.Windows.Forms.Label SettingTypeLabel;
        #endregion

        #region Конструктор
        /// <summary>
        /// Конструктор
        /// </summary>
        public ActivitySettingsSetForm()
        {
            InitializeComponent();
        }
        #endregion       

        #region Методы
        /// <summary>
        /// Освобождает занятые ресурсы
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(bDisposing);
        }

        /// <summary>
        /// Привязка элементов управления к полям
        /// </summary>
        protected override void InitializeDataBindings()
        {
            DateBeginVCLibDateBox.Bind(ActivitySettingsSet.DateBeginKey);
            RegisterControl(DateBeginVCLibDateBox);
            DateEndVCLibDateBox.Bind(ActivitySettingsSet.DateEndKey);
            RegisterControl(DateEndVCLibDateBox);
            SettingTypeDbcComboBoxTbl.Bind(ActivitySettingsSet.SettingTypeKey);
            RegisterControl(SettingTypeDbcComboBoxTbl);
        }
        #endregion
    }
}
