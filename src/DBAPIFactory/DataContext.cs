/*
 * EF Core SQLite context for reports; without a path it uses Local.RAODB in the current directory.
 */
namespace Client_App.DBAPIFactory;

public class DataContext(string path = null) : DbContext
{
    public DbSet<Report> Reports { get; set; }

    protected override void OnConfiguring(DbContextOptionsBuilder options) => options.UseSqlite($"Data Source={Path.GetFullPath(path ?? "Local.RAODB")}");
}
