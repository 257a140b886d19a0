using QuaviNia.XTime.AIStudy;
using Volo.Abp.Modularity;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<AIStudyHttpApiHostModule>();
var app = builder.Build();
using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<AIStudyDbContext>().Database.EnsureCreated();
}

app.MapControllers();
app.Run();

public partial class Program;
