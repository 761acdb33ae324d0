using Models.Collections;

namespace Client_App.DBAPIFactory
{
    public static partial class EssenceMethods
    {
        protected partial class ReportEssenceMethods : IEssenceMethods<Report>, IEssenceMethods
        {
        }
    }
}
