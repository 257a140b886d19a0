/*
 * Builds the host from the module graph, runs module initialization after Build, then serves
 * controllers.
 */
using QuaviNia.XTime.AIStudy;
using Volo.Abp.Modularity;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<AIStudyHttpApiHostModule>();
var app = builder.Build();
app.Services.InitializeApplication();
app.MapControllers();
app.Run();

public partial class Program;
