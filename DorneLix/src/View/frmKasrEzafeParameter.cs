/*
 * Edits twelve stored parameter rows split into two group boxes of six inputs, the e boxes and the
 * k boxes, each row a title with tax and insurance flags. The constructor loads the stored rows
 * and fills the inputs by position. The save handler builds twelve new entities, ids 1 to 6 for
 * the e boxes and -6 to -1 for the k boxes, and replaces the whole stored set. While saving,
 * getCustomInputs also makes repeated titles distinct through the itemsList field, which is
 * rebuilt on every save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvvaNex;
using BrireLor;
using DorneLix.Entity;
using DorneLix.Model;

namespace DorneLix.View
{
    public partial class frmKasrEzafeParameter : frmElmevel_MasterForm
    {
        /// <summary>
        /// Raw titles read so far in the current save, used only to count repeats; it holds the
        /// titles before any suffix is added.
        /// </summary>
        List<string> itemsList = new List<string>();
        public frmKasrEzafeParameter()
        {
            InitializeComponent();

            List<LKasrEzafeParameter> paramsList;
            LDaoKasrEzafeParameters.list(out paramsList);

            // Only an exact count of twelve fills the inputs; otherwise the designer defaults
            // stay.
            if (paramsList.Count == 12)
            {
                // If list returns rows ordered by id ascending, ids -6 to -1 land in k1 to k6 and
                // ids 1 to 6 in e1 to e6, matching the ids the save handler assigns.
                setCustomInputs(elmevelCustomInput02k6, paramsList[5]);
                setCustomInputs(elmevelCustomInput02k5, paramsList[4]);
                setCustomInputs(elmevelCustomInput02k4, paramsList[3]);
                setCustomInputs(elmevelCustomInput02k3, paramsList[2]);
                setCustomInputs(elmevelCustomInput02k2, paramsList[1]);
                setCustomInputs(elmevelCustomInput02k1, paramsList[0]);
                setCustomInputs(elmevelCustomInput02e1, paramsList[6]);
                setCustomInputs(elmevelCustomInput02e2, paramsList[7]);
                setCustomInputs(elmevelCustomInput02e3, paramsList[8]);
                setCustomInputs(elmevelCustomInput02e4, paramsList[9]);
                setCustomInputs(elmevelCustomInput02e5, paramsList[10]);
                setCustomInputs(elmevelCustomInput02e6, paramsList[11]);
            }
        }


        private void elmevelSaveCancel1_ElmevelCancel(object sender, EventArgs e)
        {
            Close();
        }

        private void elmevelSaveCancel1_ElmevelSave(object sender, EventArgs e)
        {
            LKasrEzafeParameter[] paramsList = new LKasrEzafeParameter[12];
            for (int i = 0; i < paramsList.Length; i++)
            {
                paramsList[i] = new LKasrEzafeParameter();
            }

            // Reset here because a failed save keeps the form open; without it, titles from the
            // earlier attempt would raise the repeat counts and add wrong suffixes.
            itemsList = new List<string>();
            
            paramsList[0].mID = 1;
            getCustomInputs(elmevelCustomInput02e1, paramsList[0]);
            paramsList[1].mID = 2;
            getCustomInputs(elmevelCustomInput02e2, paramsList[1]);
            paramsList[2].mID = 3;
            getCustomInputs(elmevelCustomInput02e3, paramsList[2]);
            paramsList[3].mID = 4;
            getCustomInputs(elmevelCustomInput02e4, paramsList[3]);
            paramsList[4].mID = 5;
            getCustomInputs(elmevelCustomInput02e5, paramsList[4]);
            paramsList[5].mID = 6;
            getCustomInputs(elmevelCustomInput02e6, paramsList[5]);
            // Read order decides suffixes: e1 to e6 are read first, so a title repeated across the
            // two groups gets its suffix on the k side.
            paramsList[6].mID = -6;
            getCustomInputs(elmevelCustomInput02k1, paramsList[6]);
            paramsList[7].mID = -5;
            getCustomInputs(elmevelCustomInput02k2, paramsList[7]);
            paramsList[8].mID = -4;
            getCustomInputs(elmevelCustomInput02k3, paramsList[8]);
            paramsList[9].mID = -3;
            getCustomInputs(elmevelCustomInput02k4, paramsList[9]);
            paramsList[10].mID = -2;
            getCustomInputs(elmevelCustomInput02k5, paramsList[10]);
            paramsList[11].mID = -1;
            getCustomInputs(elmevelCustomInput02k6, paramsList[11]);

            // Clears old rows so only these twelve remain. Later adds still run if one fails, then
            // the old rows are put back; the dialog closes only when all succeed.
            List<LKasrEzafeParameter> oldList;
            LDaoKasrEzafeParameters.list(out oldList);
            LDaoKasrEzafeParameters.deleteAll();

            bool isOk = true;
            for (int i = 0; i < paramsList.Length; i++)
            {
                if (!LDaoKasrEzafeParameters.add(paramsList[i]))
                {
                    isOk = false;
                }
            }
            if (!isOk && oldList != null)
            {
                LDaoKasrEzafeParameters.deleteAll();
                foreach (var item in oldList) LDaoKasrEzafeParameters.add(item);
            }

            if (isOk)
            {
                dialog.show("ثبت با موفقیت انجام شد", "پارامترهای کسر و اضافه");
                Close();
            }
            else
            {
                // The form stays open with the entered values on failure, so the save can be tried
                // again.
                dialog.show("اشکال در ثبت تغییرات", "پارامترهای کسر و اضافه", LDaoKasrEzafeParameters.errorMessage);
            }
        }

        private void setCustomInputs(ElmevelCustomInput02 inComponent, LKasrEzafeParameter inItem)
        {
            inComponent.itemName = inItem.mTitle;
            inComponent.tax = catalyzer.IntToBool(inItem.mTax);
            inComponent.insurance = catalyzer.IntToBool(inItem.mInsurance);
        }

        private void getCustomInputs(ElmevelCustomInput02 inComponent, LKasrEzafeParameter inItem)
        {
            string title = inComponent.itemName;
            itemsList.Add(title);
            // Empty titles are never suffixed, so several blank rows are all stored as empty.
            if (!string.IsNullOrEmpty(title))
            {
                // The count includes the title just added; titles A, B, A become A, B, A2, and a
                // third A becomes A3.
                int count = itemsList.Where(i => i == title).Count();
                if (count > 1)
                    title += count.ToString();
            }

            inItem.mTitle = title;
            // Tax and insurance are copied unchanged; only the title may differ from what the
            // input shows.
            inItem.mTax = catalyzer.BoolToInt(inComponent.tax);
            inItem.mInsurance = catalyzer.BoolToInt(inComponent.insurance);
        }
    }
}
