/*
 * Calls named web-service procedures to load the person list and to send a notification, both with
 * the same fixed GROUPID value. Each method returns the service task without awaiting it, so
 * callers handle the results and any failures.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Common.CoreStandard;
using Garnebex.Model;

namespace Garnebex.Repository
{
    public static class PersonsRepository
    {
        public static Task<List<Person>> GetPersons()
        {
            return WebServiceHelper.Execute<List<Person>>("_GARNEBEX_STATE", new { GROUPID = "291263" });
        }

        public static Task<string> SendNotification(int hours, int minutes)
        {
            return WebServiceHelper.Execute("_GARNEBEX_SEND_NOTIFICATION", new { GROUPID = "291263", MINUTES = minutes, HOURS = hours });
        }
    }
}
