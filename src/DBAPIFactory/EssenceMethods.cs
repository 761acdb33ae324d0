using Models.Collections;

namespace Client_App.DBAPIFactory
{
    public static partial class EssenceMethods
    {
        public static readonly IEssenceMethods<Report> ReportMethods = new ReportEssenceMethods();

        protected partial class ReportEssenceMethods : IEssenceMethods<Report>, IEssenceMethods
        {
            public List<Report> GetAll(string path)
            {
                using var db = new DataContext(path);
                return db.Reports.Include(x => x.Rows).ToList();
            }

            public void Add(Report item)
            {
                using var db = new DataContext();
                db.Reports.Add(item);
                db.SaveChanges();
            }
        }
    }
}
