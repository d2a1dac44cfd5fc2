using DrasaBexunicationApi;
using DrasaBexunicationApi.Services;
using DrasaBexunicationApi.Services.Interfaces;

using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

using Serilog;

var builder = WebApplication.CreateBuilder(args);

Log.Logger = new LoggerConfiguration().ReadFrom.Configuration(builder.Configuration).CreateLogger();
builder.Services.AddSerilog();
builder.Services.AddSingleton(Log.Logger);

var connectionString = builder.Configuration.GetConnectionString("AKCSDBV10");
var version = builder.Configuration["Version"];

builder.Services.AddSingleton<IDataManager>(sp => new DataManager(sp.GetRequiredService<ILogger>(), connectionString));
builder.Services.AddSingleton<IEventManager>(sp => new EventManager(sp.GetRequiredService<ILogger>(), connectionString, version));
builder.Services.AddHostedService<Worker>();
builder.Services.AddControllers();

var app = builder.Build();
app.MapControllers();
app.Run();
