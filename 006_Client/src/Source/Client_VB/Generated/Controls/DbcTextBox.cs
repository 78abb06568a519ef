/*
 * Fills a text box's autocomplete list with the distinct values stored in its bound column and
 * fixes up the letter case of typed text when focus leaves. OnLoad starts a worker thread that
 * waits for the window handle, then marshals the fill back to the UI thread. Values are cached per
 * table and column in a static dictionary shared by every instance, so the query runs once for
 * each key. On leave, text matching a known value ignoring case takes that value's casing;
 * otherwise the text is added to the cached list.
 */
namespace App.Controls2 {
    
    
    public class CustomSourceTextBox : TextBoxes.DbcTextBox {
        
        public ParameterItem Connection { get; set; }
        
        /// <summary>
        /// Set while the autocomplete list is being filled, so OnTextBoxLeave does nothing during
        /// that time.
        /// </summary>
        private bool isFilling;
        
        private ModuleDescriptor module;
        
        /// <summary>
        /// Returns the cached list for the table and column, or runs one grouped query and caches
        /// its first-column values.
        /// </summary>
        private static System.Collections.Generic.List<string> GetValues(ColumnBinding binding, ModuleDescriptor module, ParameterItem connection) {
            System.Collections.Generic.List<string> values;
            // The names are joined with no separator, so table "Orders" and column "City" give the
            // key "OrdersCity".
            string key = string.Concat(module.TableName, binding.ColumnName);
            if ((!valueCache.TryGetValue(key, out values))) {
                values = new System.Collections.Generic.List<string>();
                SelectCommand command = new SelectCommand();
                command.SetSource(module.TableName);
                if ((connection != null)) {
                    ((IConnectionTarget)(command)).Connection = connection;
                }
                command.AddField(binding);
                // Grouping on the only selected field makes the query return each distinct value
                // once.
                command.AddGroupBy(binding);
                command.Binding = binding;
                QueryResult result = command.Execute();
                foreach (object[] row in (System.Collections.Generic.List<object[]>)(result)) {
                    string value = ((string)(row[0]));
                    values.Add(value);
                }
                valueCache[key] = values;
            }
            return values;
        }
        /// <summary>
        /// Signalled by OnHandleCreated; FillCustomSourceThread waits on it before calling Invoke,
        /// which needs a handle.
        /// </summary>
        private System.Threading.AutoResetEvent handleCreated = new System.Threading.AutoResetEvent(false);
        private System.ComponentModel.IContainer components = null;
        public CustomSourceTextBox() {
            this.InitializeComponent();
        }
        public override void OnLoad(LoadContext context) {
            base.OnLoad(context);
            this.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            // Kept in a field for the fill; OnTextBoxLeave looks the module up again instead.
            this.module = ModuleDescriptor.FromName(this.ModuleName);
            var thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.FillCustomSourceThread));
            thread.Name = "CachedDbcTextBox FillCustomSourceThread";
            thread.Start();
            this.Leave += new System.EventHandler(this.OnTextBoxLeave);
        }
        protected override void OnHandleCreated(System.EventArgs e) {
            base.OnHandleCreated(e);
            this.handleCreated.Set();
        }
        private void FillCustomSourceThread() {
            try {
                // A zero timeout only tests the event, so the loop checks every 200 ms. Because
                // the event auto-resets, a successful check consumes the signal.
                while (this.handleCreated.WaitOne(0, false) == false) {
                    System.Threading.Thread.Sleep(200);
                }
                if (this.IsHandleCreated) {
                    // Invoke runs FillCustomSource, and so any query in GetValues, on the UI
                    // thread and blocks until it finishes.
                    this.Invoke(new System.Windows.Forms.MethodInvoker(this.FillCustomSource));
                }
            } catch (System.Exception ex) {
                System.Diagnostics.Debug.Print(ex.ToString());
            } finally {
                this.isFilling = false;
            }
        }
        private void FillCustomSource() {
            this.isFilling = true;
            try {
                this.AutoCompleteCustomSource.AddRange(GetValues(this.Binding, this.module, this.Connection).ToArray());
            } finally {
                this.isFilling = false;
            }
        }
        private void OnTextBoxLeave(object sender, System.EventArgs e) {
            // A leave during the fill is ignored.
            if (this.isFilling) {
                return;
            }
            string text = this.Text.ToLower();
            string match = null;
            foreach (string item in this.AutoCompleteCustomSource) {
                if (item.ToLower() == text) {
                    match = item;
                    break;
                }
            }
            if ((match != null)) {
                this.Text = match;
            } else {
                // The check is case-sensitive, and the text is added to the shared cached list.
                // Instances filled from that cache later offer it, but this box's autocomplete
                // list does not change.
                System.Collections.Generic.List<string> values = GetValues(this.Binding, ModuleDescriptor.FromName(this.ModuleName), this.Connection);
                if ((values.Contains(this.Text) == false)) {
                    values.Add(this.Text);
                }
            }
        }
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> valueCache = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
    }
}
