/*
 * Turns one ElmevelWorkingTime into a stored payslip: SaveSalaryMainData reads any header already
 * stored for the card, year and month and the card's coefficients, builds the header from an
 * LEmployeeSummary, lets calculate produce the lines and the sums, then adds or edits the header
 * and replaces its lines. Each step returns false on the first failure with the reason in
 * errorMessage. A failure after the header is written returns at once, leaving the lines as far as
 * they had been written.
 */
using System.Collections.Generic;
using DorneLix.Entity;
using DorneLix.Model;
using LanlaNor.Entities;
using EffectOnSalaryTypes = DorneLix.Entity.DorneLixDetail.EffectOnSalaryTypes;
using PositionOnSalaryTypes = DorneLix.Entity.DorneLixDetail.PositionTypes;

namespace DorneLix.Core
{
    /// <summary>
    /// The program's pay: the salary record of one working time, with its lines worked out from
    /// the employee's coefficients (LtblZarayeb).
    /// </summary>
    public static class LanlaNorLocal
    {
        /// <summary>
        /// Reason of the last failure; emptied only after a complete save.
        /// </summary>
        public static string errorMessage { get; private set; }

        /// <summary>
        /// One record per card, year and month: edited when one is stored, added otherwise; its
        /// lines are written again under its mID.
        /// </summary>
        public static bool SaveSalaryMainData(ElmevelWorkingTime inWT)
        {
            DorneLixMain stored;
            LZarayeb zarayeb;
            // A true result with stored still null means no header exists yet for this month.
            if (!LDaoSalaryMain.getByCardNo(inWT.cardNo, inWT.year, inWT.month, out stored))
                return fail(LDaoSalaryMain.errorMessage);
            if (!LDaoZarayebs.getByCardNo(inWT.cardNo, out zarayeb))
                return fail(LDaoZarayebs.errorMessage);

            LEmployeeSummary summary = new LEmployeeSummary(inWT);
            DorneLixMain main = new DorneLixMain
            {
                mCardNo = inWT.cardNo,
                mName = inWT.name,
                mFamily = inWT.family,
                mYear = inWT.year,
                mMonth = inWT.month,
                mShiftDuration = summary.mShiftDuration,
                mWorkDuration = summary.mWorkDuration,
                mOverBefore = summary.mOverBefore,
                mOverTime = summary.mOverTime,
                mOverHoliday = summary.mOverHoliday,
                mOverMission = summary.mOverMission,
                mNightWork = summary.mNightWorking,
                mLate = summary.mLate,
                mEarly = catalyzer.timespan2TimeString(inWT.earlyGo, true),
                mDeduction = summary.mDeduction,
                mLateAllowed = summary.mLateAllowed,
                mMissionHourly = summary.mMissionHourly,
                mMissionDaily = summary.mMissionDays,
                mAbsence = summary.mAbsenceDays
            };
            // With no coefficients the base salary and every coefficient are zero, so calculate
            // drops every line and all three sums come out zero.
            List<IElmevelFishItem> items = calculate(main, zarayeb ?? new LZarayeb());

            if (stored == null)
            {
                // After an add the header is read back to learn the mID the database gave it; if
                // it still cannot be found the call fails with whatever
                // LDaoSalaryMain.errorMessage holds.
                if (!LDaoSalaryMain.add(main) || !LDaoSalaryMain.getByCardNo(inWT.cardNo, inWT.year, inWT.month, out stored) || stored == null)
                    return fail(LDaoSalaryMain.errorMessage);
            }
            else
            {
                // Editing keeps the stored mID so the lines written below stay attached to the
                // same header.
                main.mID = stored.mID;
                if (!LDaoSalaryMain.edit(main))
                    return fail(LDaoSalaryMain.errorMessage);
            }

            // Old lines are deleted before the new ones are added, so saving the same month twice
            // leaves a single set of lines.
            if (!LDaoSalaryDetail.deleteAll(stored.mID))
                return fail(LDaoSalaryDetail.errorMessage);
            foreach (IElmevelFishItem item in items)
            {
                DorneLixDetail detail = new DorneLixDetail(item.Name, item.Value, item.Position);
                detail.mMainID = stored.mID;
                detail.mEffectOnSalary = item.EffectOnSalary;
                if (!LDaoSalaryDetail.add(detail))
                    return fail(LDaoSalaryDetail.errorMessage);
            }
            errorMessage = "";
            return true;
        }

        /// <summary>
        /// The lines the coefficients give, and their sums on inMain. Over-times, night work and
        /// missions add to the base salary; late, early, deduction, allowed late and absence
        /// subtract. A figure whose coefficient is zero gives no line.
        /// </summary>
        private static List<IElmevelFishItem> calculate(DorneLixMain inMain, LZarayeb inZarayeb)
        {
            decimal baseSalary = inZarayeb.mBaseSalary;
            // add and sub differ only in effect (positive or negative) and position (Ezafat or
            // Kosorat); each hands baseSalary to the line, and a zero coefficient marks the line
            // as not existing.
            IElmevelFishItem add(string inName, string inTime, int inZarib) =>
                new ElmevelFishItemCalculate(inName, inTime, inZarib, baseSalary, EffectOnSalaryTypes.Posetive, PositionOnSalaryTypes.Ezafat, inZarib != 0);
            IElmevelFishItem sub(string inName, string inTime, int inZarib) =>
                new ElmevelFishItemCalculate(inName, inTime, inZarib, baseSalary, EffectOnSalaryTypes.Nagetive, PositionOnSalaryTypes.Kosorat, inZarib != 0);

            // The daily mission and absence lines are built directly because their figures are
            // whole day counts, not the time texts that add and sub take.
            List<IElmevelFishItem> items = new List<IElmevelFishItem>
            {
                new ElmevelFishItemValue("حقوق پایه", baseSalary, EffectOnSalaryTypes.Posetive, PositionOnSalaryTypes.Karkard, baseSalary != 0),
                add("اضافه کار قبل از وقت", inMain.mOverBefore, inZarayeb.mOverBefore),
                add("اضافه کار", inMain.mOverTime, inZarayeb.mOverTime),
                add("اضافه کار تعطیل", inMain.mOverHoliday, inZarayeb.mOverHoliday),
                add("اضافه کار ماموریت", inMain.mOverMission, inZarayeb.mOverMission),
                add("شب کاری", inMain.mNightWork, inZarayeb.mNightWork),
                add("ماموریت ساعتی", inMain.mMissionHourly, inZarayeb.mMissionHourly),
                new ElmevelFishItemCalculate("ماموریت روزانه", inMain.mMissionDaily, inZarayeb.mMissionDaily, baseSalary,
                    EffectOnSalaryTypes.Posetive, PositionOnSalaryTypes.Ezafat, inZarayeb.mMissionDaily != 0),
                sub("تاخیر", inMain.mLate, inZarayeb.mLate),
                sub("تعجیل", inMain.mEarly, inZarayeb.mEarly),
                sub("کسر کار", inMain.mDeduction, inZarayeb.mDeduction),
                sub("تاخیر مجاز", inMain.mLateAllowed, inZarayeb.mLateAllowed),
                new ElmevelFishItemCalculate("غیبت", inMain.mAbsence, inZarayeb.mAbsence, baseSalary,
                    EffectOnSalaryTypes.Nagetive, PositionOnSalaryTypes.Kosorat, inZarayeb.mAbsence != 0)
            };
            // Lines with IsExists false are dropped before summing, so they are neither counted
            // nor stored.
            items.RemoveAll(item => !item.IsExists);

            // The sums are reset because inMain is the header about to be stored; positive lines
            // of 5,000,000 and a negative line of 300,000 give mSumAdd 5,000,000, mSumSub 300,000
            // and mSumPay 4,700,000.
            inMain.mSumAdd = 0;
            inMain.mSumSub = 0;
            foreach (IElmevelFishItem item in items)
            {
                if (item.EffectOnSalary == EffectOnSalaryTypes.Posetive) inMain.mSumAdd += item.Value;
                else inMain.mSumSub += item.Value;
            }
            inMain.mSumPay = inMain.mSumAdd - inMain.mSumSub;
            return items;
        }

        private static bool fail(string inMessage)
        {
            // Keeps the reason and returns false, so a failing step can end the save with a single
            // return.
            errorMessage = inMessage;
            return false;
        }
    }
}
