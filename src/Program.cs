/*
 * Starts the web API on MySQL and applies any pending migrations before the first request is
 * served.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using RalmeLin.Models;

var builder = WebApplication.CreateBuilder(args);

var connectionString = builder.Configuration.GetConnectionString("DratetorLottoDB");
builder.Services.AddDbContext<DratetorLottoDBContext>(options => options.UseMySql(connectionString, ServerVersion.AutoDetect(connectionString)));
// Newtonsoft throws on reference loops by default; ignoring them lets entities with
// back-navigations, such as a slip and its play, serialize with the looping property left out.
builder.Services.AddControllers().AddNewtonsoftJson(options => options.SerializerSettings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore);

var app = builder.Build();

using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<DratetorLottoDBContext>().Database.Migrate();
}

app.MapControllers();

app.Run();
