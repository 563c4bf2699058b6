using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrireLor;
using DorneLix.Core;
using DorneLix.Entity;
using DorneLix.Model;
using LanlaNor.Entities;

namespace DorneLix.View
{
    /// <summary>
    /// The employees' coefficients, one row for each employee of the list, saved as a whole.
    /// </summary>
    public class frmZarayeb : frmElmevel_MasterForm
    {
        private readonly BindingList<LZarayeb> _rows = new BindingList<LZarayeb>();

        public frmZarayeb()
        {
            this.Text = "ضرایب کارکنان";
            this.ClientSize = new System.Drawing.Size(900, 400);
            List<LZarayeb> stored;
            LDaoZarayebs.list(out stored);
            foreach (ElmevelEmployee employee in ElmevelEmployeeManager.employees)
            {
                LZarayeb row = stored == null ? null : stored.Find(item => item.mCardNo == employee.cardNo);
                _rows.Add(row ?? new LZarayeb { mCardNo = employee.cardNo });
            }

            DataGridView grid = new DataGridView();
            grid.Name = "grid";
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.DataSource = _rows;
            ElmevelSaveCancel saveCancel = new ElmevelSaveCancel();
            saveCancel.Dock = DockStyle.Bottom;
            saveCancel.Height = 58;
            saveCancel.ElmevelSave += saveCancel_ElmevelSave;
            saveCancel.ElmevelCancel += (sender, e) => Close();
            this.Controls.Add(grid);
            this.Controls.Add(saveCancel);

            grid.DataBindingComplete += (sender, e) =>
            {
                string[] headers = { "شماره کارت", "سال", "ماه", "حقوق پایه", "اضافه کار قبل از وقت", "اضافه کار", "اضافه کار تعطیل", "اضافه کار ماموریت", "شب کاری", "تاخیر", "تعجیل", "کسر کار", "تاخیر مجاز", "ماموریت ساعتی", "ماموریت روزانه", "غیبت" };
                for (int i = 0; i < grid.Columns.Count && i < headers.Length; i++)
                    grid.Columns[i].HeaderText = headers[i];
                grid.Columns[0].ReadOnly = true;
            };
        }

        private void saveCancel_ElmevelSave(object sender, EventArgs e)
        {
            bool isOk = LDaoZarayebs.deleteAll();
            foreach (LZarayeb row in _rows)
                isOk = LDaoZarayebs.add(row) && isOk;
            if (isOk)
            {
                dialog.show("ثبت با موفقیت انجام شد", this.Text);
                Close();
            }
            else
                dialog.show("اشکال در ثبت تغییرات", this.Text, LDaoZarayebs.errorMessage);
        }
    }
}
