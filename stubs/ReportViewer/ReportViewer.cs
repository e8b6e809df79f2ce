// Stand-in for Microsoft.Reporting.WinForms.ReportViewer (Microsoft's report viewer control, which no
// package serves): only the members the client calls. It shows its LocalReport plainly: the
// parameters as text above one grid per data source. Double-clicking a cell whose field has a
// drill-through action in the report's .rdlc (see LocalReport.cs) raises Drillthrough with the
// report the action names, then shows that report; its button 返回 goes back to the report drilled
// from and raises Back. LocalReport is the report on show. There is no print button of its own.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public delegate void DrillthroughEventHandler(object sender, DrillthroughEventArgs e);

    public delegate void BackEventHandler(object sender, BackEventArgs e);

    public class DrillthroughEventArgs : EventArgs
    {
        internal DrillthroughEventArgs(LocalReport report)
        {
            Report = report;
        }

        /// <summary>The report drilled to, holding the action's parameters; its ReportEmbeddedResource is the action's report name.</summary>
        public LocalReport Report { get; private set; }
    }

    public class BackEventArgs : EventArgs
    {
    }

    public class ReportViewer : Control
    {
        private readonly Stack<LocalReport> parents = new Stack<LocalReport>();
        private readonly TableLayoutPanel page = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, AutoScroll = true };

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            Controls.Add(page);
        }

        public event DrillthroughEventHandler Drillthrough;

        public event BackEventHandler Back;

        public LocalReport LocalReport { get; private set; }

        public bool ShowPrintButton { get; set; }

        /// <summary>A new empty report in place of the one on show and the ones drilled from.</summary>
        public void Reset()
        {
            parents.Clear();
            LocalReport = new LocalReport();
            RefreshReport();
        }

        public void RefreshReport()
        {
            while (page.Controls.Count > 0)
            {
                page.Controls[0].Dispose();
            }
            page.RowStyles.Clear();
            if (parents.Count > 0)
            {
                Button back = new Button { Text = "返回", AutoSize = true };
                back.Click += OnBack;
                AddRow(back, SizeType.AutoSize);
            }
            AddRow(new Label { Text = string.Join(Environment.NewLine, LocalReport.ParameterLines()), AutoSize = true }, SizeType.AutoSize);
            foreach (ReportDataSource source in LocalReport.DataSources)
            {
                DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = source.Value };
                grid.CellDoubleClick += OnCellDoubleClick;
                AddRow(grid, SizeType.Percent);
            }
        }

        private void AddRow(Control control, SizeType sizeType)
        {
            page.RowStyles.Add(new RowStyle(sizeType, 100));
            page.Controls.Add(control, 0, page.RowStyles.Count - 1);
        }

        private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            LocalReport report = LocalReport.Drillthrough(grid.Columns[e.ColumnIndex].DataPropertyName, grid.Rows[e.RowIndex].DataBoundItem);
            if (report != null)
            {
                if (Drillthrough != null)
                {
                    Drillthrough(this, new DrillthroughEventArgs(report));
                }
                parents.Push(LocalReport);
                LocalReport = report;
                RefreshReport();
            }
        }

        private void OnBack(object sender, EventArgs e)
        {
            if (Back != null)
            {
                Back(this, new BackEventArgs());
            }
            LocalReport = parents.Pop();
            RefreshReport();
        }
    }
}
