// Stand-in for the server SDK's working calendar contract: the server hands it to activities.
using System;
using System.Threading.Tasks;

namespace Welletec.Pilot.SDK.Common.WorkingDaysCalendar
{
    public interface IWorkingCalendarManager
    {
        /// <summary>The date that lies the given number of working days after start in the org unit's calendar.</summary>
        Task<DateTime> GetOrgUnitWorkingDateAsync(DateTime start, int days, int orgUnitId);
    }
}
