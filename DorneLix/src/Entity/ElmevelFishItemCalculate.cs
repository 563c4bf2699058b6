/*
 * Turns a worked amount into a pay-slip money value, either from an "hours:minutes" duration or
 * from a day count. The coefficient is a fixed rate when positive, or, when zero or negative, a
 * factor on the base salary. A shared private constructor sets name, effect and position, and the
 * value is fixed at construction; only IsExists can change afterwards.
 */
using System;
using EffectOnSalaryTypes = DorneLix.Entity.DorneLixDetail.EffectOnSalaryTypes;
using PositionOnSalaryTypes = DorneLix.Entity.DorneLixDetail.PositionTypes;

namespace DorneLix.Entity
{
    public class ElmevelFishItemCalculate : IElmevelFishItem
    {
        public string Name { get; private set; }

        public decimal Value { get; private set; }

        private ElmevelFishItemCalculate(string inName, EffectOnSalaryTypes inEffectOnSalaryTypes, PositionOnSalaryTypes inPosition, bool inIsExists) {
            this.Name = inName;
            this.Position = inPosition;
            this.EffectOnSalary = inEffectOnSalaryTypes;
            this.IsExists = inIsExists;
        }
        /// <summary>
        /// Example with "02:30" and inZarib 120: minutes = 2 * 60 + 30 = 150, perMinute = 120 / 60
        /// = 2, Value = 300.0.
        /// </summary>
        public ElmevelFishItemCalculate(string inName, string inTimeSpan, decimal inZarib, decimal inSalaryBase, EffectOnSalaryTypes inEffectOnSalaryTypes, PositionOnSalaryTypes inPosition, bool inIsExists) : this(inName,  inEffectOnSalaryTypes, inPosition, inIsExists)
        {
            try
            {
                // A null or empty duration counts as zero time and gives Value 0 instead of a
                // parse error.
                if (string.IsNullOrEmpty(inTimeSpan))
                {
                    inTimeSpan = "00:00";
                }
                string[] timeParams = inTimeSpan.Split(':');
                decimal minute = int.Parse(timeParams[0]) * 60;
                minute += int.Parse(timeParams[1]);

                decimal perMinute = 0;
                // A zero coefficient takes the else branch and gives 0 per minute.
                if (inZarib > 0)
                {
                    perMinute = inZarib / 60;
                }
                else
                {
                    // Example: inZarib -6000 with base 1,000,000 gives 6000 * 1,000,000 /
                    // 600,000,000 = 10 per minute.
                    perMinute =  - inZarib * inSalaryBase / 600000000;
                }
                this.Value = Math.Round((perMinute * minute), 1);
            }
            catch (Exception err)
            {
                // Text with no colon or with non-numeric parts lands here; the user sees a message
                // box and the item keeps Value 0 instead of stopping the calculation.
                System.Windows.Forms.MessageBox.Show(inName + " قابل محاسبه نیست" + Environment.NewLine + err.Message, "محاسبه حقوق", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                this.Value = 0;
            }
        }

        /// <summary>
        /// Same coefficient rule, applied per day and without exception handling. Example: 3 days,
        /// inZarib -500, base 2,000,000 gives 500 * 2,000,000 / 10,000 / 1000 = 100 per day, so
        /// Value is 300.
        /// </summary>
        public ElmevelFishItemCalculate(string inName, int inDayCount, decimal inZarib, decimal inSalaryBase, EffectOnSalaryTypes inEffectOnSalaryTypes, PositionOnSalaryTypes inPosition, bool inIsExists) : this(inName, inEffectOnSalaryTypes, inPosition, inIsExists)
        {
            
            decimal perDay = 0;
            if (inZarib > 0)
            {
                perDay = inZarib;
            }
            else
            {
                perDay = -inZarib * inSalaryBase / 10000 / 1000;
            }
            // Rounded to a whole number; Math.Round on decimal sends halves to the even value.
            this.Value = Math.Round(inDayCount * perDay);
        } 

        public EffectOnSalaryTypes EffectOnSalary { get; private set; }

        public PositionOnSalaryTypes Position { get; private set; }

        public bool IsExists { get; set; }
    }
}
