/*
 * Gives map coordinates for a building, found by exact name in the service's building list. Each
 * instance fetches that list once, on first use, blocking the reader until it arrives. Latitude
 * and Longitude are parsed with the invariant culture and are NaN when no building matches.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Web.Courses;
using acadinfo = DRABEZA.Mobile.Web.Impl.Android.acadinfo;

namespace DRABEZA.Mobile.Services.Web.Impl.Android.Courses
{
    public class MapLocationOption : IMapLocationOption
    {
        private string titleCode;
        private string buildingName;
        /// <summary>
        /// Lazy with its default mode runs the factory once per instance and caches both the result
        /// and any exception, so a failed fetch is not retried by this instance.
        /// </summary>
        System.Lazy<acadinfo.drabeza.edu.Building[]> blds = new System.Lazy<acadinfo.drabeza.edu.Building[]>(() =>
        {
            acadinfo.drabeza.edu.Building[] output = null;
            System.Exception e = null;

            // Run on the pool, so no continuation needs the context of the thread blocked below.
            Task.Run(getBuildings).ContinueWith(buildings =>
            {
                // The flattened fault is stored so that the throw below raises it out of
                // blds.Value.
                if (buildings.IsFaulted)
                {
                    e = buildings.Exception.Flatten();
                } else if (buildings.IsCompleted && buildings.Status == TaskStatus.RanToCompletion)
                {
                    output = buildings.Result;
                }
            }).Wait();

            // Output is set only when the fetch ran to completion.
            if(output != null)
            {
                return output;
            }

            throw e;
        });

        public MapLocationOption(string titleCode, string buildingName)
        {
            this.titleCode = titleCode;
            this.buildingName = buildingName;
        }

        public string TitleCode => titleCode;
        public string BuildingName => buildingName;
        private static async Task<acadinfo.drabeza.edu.Building[]> getBuildings()
        {
            await Task.Yield();

            var service = new acadinfo.drabeza.edu.SISCourses();
            var (token, password) = await CoursesProvider.GetCredentialsAsync().ConfigureAwait(false);

            return service.GetBuildingList(token, password);
        }

        /// <summary>
        /// Uses an ordinal, case-sensitive match on Name and takes the first match, or null. Each
        /// read scans the list again.
        /// </summary>
        private acadinfo.drabeza.edu.Building Building => blds.Value.Where(bld => bld.Name.Equals(buildingName)).FirstOrDefault();

        /// <summary>
        /// The service writes coordinates with a "." decimal, whatever the device's locale.
        /// </summary>
        public double Latitude => Building != null ? double.Parse(Building.Latitude, System.Globalization.CultureInfo.InvariantCulture) : double.NaN;

        /// <summary>
        /// Parsed the same way as Latitude, and NaN when no building matches.
        /// </summary>
        public double Longitude => Building != null ? double.Parse(Building.Longitude, System.Globalization.CultureInfo.InvariantCulture) : double.NaN;
    }
}
