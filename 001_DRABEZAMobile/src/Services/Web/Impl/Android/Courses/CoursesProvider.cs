/*
 * Fetches the semester list from the SISCourses web service and flattens the rows of every
 * returned table into Semester objects. When the call fails, it logs the exception and returns a
 * single ErrorSemester that carries it, so callers always get a list rather than an exception.
 * GetCredentialsAsync decodes the stored token and password, and School, Department and
 * MapLocationOption use it for their own service calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DRABEZA.Mobile.Inject;
using acadinfo = DRABEZA.Mobile.Web.Impl.Android.acadinfo;

namespace DRABEZA.Mobile.Services.Web.Impl.Android.Courses
{
    public class CoursesProvider : DRABEZA.Mobile.Web.Courses.ICoursesProvider
    {
        public async Task<IEnumerable<DRABEZA.Mobile.Web.Courses.ISemester>> GetSemesters()
        {
            await Task.Yield();

            var logger = Inject.Inject.Services.Get<DRABEZA.Mobile.Services.NativeBridge.INativeBridgeFactory>().NativeBridge.LogGenerator.makeAppropriateLog();

            var (token, password) = await GetCredentialsAsync().ConfigureAwait(false);

            var service = new acadinfo.drabeza.edu.SISCourses();
            var semesterList = default(System.Data.DataSet);
            Exception e = null;

            try
            {
                // A blocking call. Any exception is logged and kept in e, and control falls
                // through to the sentinel return below.
                semesterList = service.GetSemesterList(token, password);
            }
            catch (AggregateException ex)
            {
                // Flatten merges nested inner exceptions so the log and the sentinel hold one flat
                // AggregateException.
                var exx = ex.Flatten();
                logger.log(exx);
                e = exx;
            }
            catch (Exception ex)
            {
                logger.log(ex);
                e = ex;
            }


            if (semesterList != null)
            {
                // Every row of every table becomes a Semester. The "as string" casts yield null
                // when a column value is not a string.
                return semesterList.Tables.Cast<System.Data.DataTable>().SelectMany(table => table.Rows.Cast<System.Data.DataRow>())
                    .Select(row => new Semester(row["sortsem"] as string, row["dispsem"] as string)).ToList().AsEnumerable();
            }


            // If the service returned null without throwing, e is null here.
            return new DRABEZA.Mobile.Web.Courses.ISemester[] { new ErrorSemester(e) }.AsEnumerable();
        }

        
        /// <summary>
        /// Reads both encoded values before decoding either of them. It returns (token, password)
        /// in that order, and every caller deconstructs it positionally.
        /// </summary>
        internal async static Task<(string, string)> GetCredentialsAsync()
        {
            await Task.Yield();

            var secretStrings = Inject.Inject.Services.Get<DRABEZA.Mobile.Services.SecretStrings.ISecretStrings>();
            string encodedToken = await DRABEZA.Mobile.Data.Courses.Courses.GetCoursesTokenSecretAsync().ConfigureAwait(false);
            string encodedPassword = await DRABEZA.Mobile.Data.Courses.Courses.GetCoursesPasswordSecretAsync().ConfigureAwait(false);

            string token = secretStrings.Decode(encodedToken);
            string password = secretStrings.Decode(encodedPassword);

            return (token, password);
        }
    }
}
