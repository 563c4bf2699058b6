namespace LanlaNor
{
    using System.Collections.Generic;
    using LanlaNor.Entities;
    using System.ComponentModel;
    using EvvaNex;

    /// <summary>
    /// Coordinates attendance import and pay calculation across the entity classes.
    /// </summary>
    public static class ElmevelManager
    {
        /// <summary>
        /// ذخیره سازی تردد (و فرد) خوانده شده
        /// </summary>
        public static bool saveReadedWorkingTime(BindingList<ElmevelWorkingTime> inWTItem, ElmevelDatabase inElmevelDatabase, string inDateUser)
        {
            // اول باید افراد را بسازیم
            List<ElmevelEmployee> lFileEmployees = new List<ElmevelEmployee>();
            
            foreach (ElmevelWorkingTime lItem in inWTItem)
            {
                lFileEmployees.Add(new ElmevelEmployee(lItem));
            }

            // حالا مطمئنیم که فرد بدون تردد نداریم
            // ابتدا لیست افراد ثبت شده در بانک را باید بخوانیم
            BindingList<ElmevelEmployee> lEmployees;
            // If listing fails, lEmployees stays null and the loop below throws.
            ElmevelEmployee.list(out lEmployees, inElmevelDatabase);

            // حالا باید ببینیم که افراد ثبت شده در فایل در بانک اطلاعاتی موجود نستند یا خیر
            foreach (ElmevelEmployee lItem in lFileEmployees)
            {
                bool lInsert = true;

                foreach (ElmevelEmployee lItem2 in lEmployees)
                {
                    // Employees are matched by card number only.
                    if (lItem.cardNo == lItem2.cardNo)
                    {
                        lInsert = false;
                        break;
                    }
                }
                
                if(lInsert)
                {
                    ElmevelEmployee.insert(lItem, inElmevelDatabase, inDateUser);
                    // A later file row with the same new card now finds this employee.
                    lEmployees.Add(lItem);
                }
            }

            // حالا باید تردد ها را ذخیره کنیم
            foreach (ElmevelWorkingTime lItem in inWTItem)
            {
                // اول باید چک کنیم که این تردد در بانک موجود است یا خیر
                ElmevelWorkingTime lInDatabase = null;

                // A record already on file for the same card, year and month is overwritten rather
                // than duplicated.
                ElmevelWorkingTime.getByDate(lItem.cardNo, lItem.year, lItem.month, out lInDatabase, inElmevelDatabase);

                if (lInDatabase == null)
                {
                    // افزودن به بانک اطلاعاتی
                    ElmevelWorkingTime.insert(lItem, inElmevelDatabase, inDateUser);
                }
                else  // ویرایش آیتم موجود
                {
                    // Borrowing the stored ID makes the edit target the existing row.
                    lItem.ID = lInDatabase.ID;
                    ElmevelWorkingTime.edit(lItem, inElmevelDatabase, inDateUser);
                }
            }
            
            return true;
        }

        public static string errorMessage { get; private set; }

        /// <summary>
        /// محاسبه حقوق و زندباشت یک ماه یک فرد در یک شیفت مشخص
        /// </summary>
        public static bool calculate(ElmevelWorkingTime inWTItm, out ElmevelSalaryMain outItm)
        {
            // ابتدا باید فرمول های مربوط به این فرد از بانک اطلاعاتی خوانده شود
            List<ElmevelFormula> lFormulas;

            ElmevelFormula.getByEmployeeCardNo(inWTItm.cardNo, out lFormulas);

            // حالا با توجه به فرمول ها و کارکرد فرد حقوق و زندباشت را محاسله میکنیم
            outItm = new ElmevelSalaryMain(inWTItm, lFormulas);

            return true;
        }
    }
}
