using System.Collections.Generic;
using MELSAREL.Server;
using MELSAREL.Entities.Logic;
using VCLib.Common;

namespace Actions.Delete
{
    class DeleteAction : BaseTask
    {
        #region TaskDescriptions implementation

        public override List<TaskDescription> GetMenuItems()
        {
            List<TaskDescription> descriptions = base.GetMenuItems();
            descriptions.Add(new TaskDescription("Delete", (string)null));
            return descriptions;
        }

        #endregion

        #region BaseTask implementation

        /// <summary>
        /// Метод вызывается из сервера при завершении функции. Здесь можно 
        /// выполнить действия, необходимые после выполнения задачи.
        /// </summary>
        /// <param name="state">Состояние выполнения функции.</param>
        /// <param name="process">Экземпляр класса Process, полученный для данной задачи</param>
        /// <param name="output">Выходные параметры функции.</param>
        public override void ExecuteCommand(Process_States state, Process process, ProcessOutput output)
        {
            if (state == Process_States.SUCCESS && process is ProcessDelete)
            {
                DeleteTaskResult(process, "Delete");
            }
        }
        #endregion

    }
}
