// Stand-in for Pilot-Server's working calendar: working days are the weekdays that are no day off
// of the org unit in the stand-in database.
using System;
using System.Linq;
using System.Threading.Tasks;
using Welletec.Pilot.SDK.Common.WorkingDaysCalendar;
using Welletec.Pilot.StandIn;

namespace ServerHost
{
    public class WorkingCalendarManager : IWorkingCalendarManager
    {
        public Task<DateTime> GetOrgUnitWorkingDateAsync(DateTime start, int days, int orgUnitId)
        {
            var daysOff = PilotDatabase.Open().OrganisationUnits.FirstOrDefault(u => u.Id == orgUnitId)?.DaysOff;
            var date = start;
            while (days > 0)
            {
                date = date.AddDays(1);
                if (date.DayOfWeek != DayOfWeek.Saturday && date.DayOfWeek != DayOfWeek.Sunday
                    && daysOff?.Any(d => d.Date == date.Date) != true)
                    days--;
            }
            return Task.FromResult(date);
        }
    }
}
