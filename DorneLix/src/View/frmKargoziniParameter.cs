/*
 * Edits nine stored parameter rows, each a title with tax and insurance flags, through nine input
 * controls laid out three per row. The constructor reads the stored rows and copies them into the
 * inputs by list position. The save handler builds nine new entities with ids 1 to 9 from the
 * inputs and replaces the whole stored set. setCustomInputs and getCustomInputs are the two
 * directions of one field mapping, so a new field must be added to both.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvvaNex;
using BrireLor;
using DorneLix.Entity;
using DorneLix.Model;

namespace DorneLix.View
{
    public partial class frmKargoziniParameter : frmElmevel_MasterForm
    {
        public frmKargoziniParameter()
        {
            InitializeComponent();

            List<LKargoziniParameter> paramsList;
            // Inputs are filled only when exactly nine rows come back; any other count leaves the
            // designer's empty titles and cleared flags in place.
            LDaoKargoziniParameters.list(out paramsList);
            
            if (paramsList.Count == 9)
            {
                // Mapping is by position, while save assigns ids 1 to 9 in input order, so a
                // reload lines up with what was saved only if list returns the rows ordered by id.
                setCustomInputs(elmevelCustomInput021, paramsList[0]);
                setCustomInputs(elmevelCustomInput022, paramsList[1]);
                setCustomInputs(elmevelCustomInput023, paramsList[2]);
                setCustomInputs(elmevelCustomInput024, paramsList[3]);
                setCustomInputs(elmevelCustomInput025, paramsList[4]);
                setCustomInputs(elmevelCustomInput026, paramsList[5]);
                setCustomInputs(elmevelCustomInput027, paramsList[6]);
                setCustomInputs(elmevelCustomInput028, paramsList[7]);
                setCustomInputs(elmevelCustomInput029, paramsList[8]);
            }
        }

        private void elmevelSaveCancel1_ElmevelCancel(object sender, EventArgs e)
        {
            Close();
        }

        private void elmevelSaveCancel1_ElmevelSave(object sender, EventArgs e)
        {
            // All nine entities are created fresh, so nothing read in the constructor carries
            // over; every field comes from the inputs.
            LKargoziniParameter[] paramsList = new LKargoziniParameter[9];
            for (int i = 0; i < paramsList.Length; i++)
            {
                paramsList[i] = new LKargoziniParameter();
            }
            paramsList[0].mID = 1;
            getCustomInputs(elmevelCustomInput021, paramsList[0]);
            paramsList[1].mID = 2;
            getCustomInputs(elmevelCustomInput022, paramsList[1]);
            paramsList[2].mID = 3;
            getCustomInputs(elmevelCustomInput023, paramsList[2]);
            paramsList[3].mID = 4;
            getCustomInputs(elmevelCustomInput024, paramsList[3]);
            paramsList[4].mID = 5;
            getCustomInputs(elmevelCustomInput025, paramsList[4]);
            paramsList[5].mID = 6;
            getCustomInputs(elmevelCustomInput026, paramsList[5]);
            paramsList[6].mID = 7;
            getCustomInputs(elmevelCustomInput027, paramsList[6]);
            paramsList[7].mID = 8;
            getCustomInputs(elmevelCustomInput028, paramsList[7]);
            paramsList[8].mID = 9;
            getCustomInputs(elmevelCustomInput029, paramsList[8]);
            
            // Old rows are cleared before the nine are written, so the table holds only this set.
            // Every add is still tried after one fails; then the old rows are put back.
            List<LKargoziniParameter> oldList;
            LDaoKargoziniParameters.list(out oldList);
            LDaoKargoziniParameters.deleteAll();

            // isOk stays true only if all nine adds report success.
            bool isOk = true;
            for (int i = 0; i < paramsList.Length; i++)
            {
                if (!LDaoKargoziniParameters.add(paramsList[i]))
                {
                    isOk = false;
                }
            }
            // The old rows are put back only when a snapshot was read.
            if (!isOk && oldList != null)
            {
                LDaoKargoziniParameters.deleteAll();
                foreach (var item in oldList) LDaoKargoziniParameters.add(item);
            }

            if (isOk)
            {
                dialog.show("ثبت با موفقیت انجام شد", "پارامترهای کارگزینی");
                Close();
            }
            else
            {
                // On failure the form stays open with the entered values and the DAO's error text,
                // so the user can save again.
                dialog.show("اشکال در ثبت تغییرات", "پارامترهای کارگزینی", LDaoKargoziniParameters.errorMessage);
            }
        }

        private void setCustomInputs(ElmevelCustomInput02 inComponent, LKargoziniParameter inItem)
        {        
            inComponent.itemName = inItem.mTitle;
            // Stored flags are integers; catalyzer turns them into the booleans the input exposes,
            // and getCustomInputs turns them back.
            inComponent.tax = catalyzer.IntToBool(inItem.mTax);
            inComponent.insurance = catalyzer.IntToBool(inItem.mInsurance);
        }

        private void getCustomInputs(ElmevelCustomInput02 inComponent, LKargoziniParameter inItem)
        {
            inItem.mTitle = inComponent.itemName;
            inItem.mTax = catalyzer.BoolToInt(inComponent.tax);
            inItem.mInsurance = catalyzer.BoolToInt(inComponent.insurance);
        }
    }
}
