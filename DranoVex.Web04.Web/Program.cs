/*
 * Starts the web host. It registers the SQLite ADO.NET factory before anything asks for it, then
 * puts the database context, the read model and one worker service per dashboard controller into
 * dependency injection, and maps one conventional route for all controllers.
 */
using System.Data.Common;
using System.Data.SQLite;
using DranoVex.Web04.Domain.ReadModel;
using DranoVex.Web04.Web.WorkerServices;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

namespace DranoVex.Web04.Web
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // SQLite stands in for SQL Server; the EF provider itself is declared in App.config.
            DbProviderFactories.RegisterFactory("System.Data.SQLite", SQLiteFactory.Instance);

            var builder = WebApplication.CreateBuilder(args);
            builder.Services.AddControllers();
            // Scoped lifetimes give each HTTP request its own database context, read model and
            // worker services, so none of them is shared between requests.
            builder.Services.AddScoped<GarviTec.Web04.Domain.ReadModel.IDatabase, GarviTec.Web04.Domain.ReadModel.Database>();
            builder.Services.AddScoped<IReadModel, ReadModel>();
            builder.Services.AddScoped<IServerSideRenderingControllerWorkerServices, ServerSideRenderingControllerWorkerServices>();
            builder.Services.AddScoped<IClientSideRenderingControllerWorkerServices, ClientSideRenderingControllerWorkerServices>();
            builder.Services.AddScoped<IUICompositionControllerWorkerServices, UICompositionControllerWorkerServices>();
            builder.Services.AddScoped<ITheFullMontyControllerWorkerServices, TheFullMontyControllerWorkerServices>();

            var app = builder.Build();
            // The id segment has no default, so a URL without it, such as /UIComposition/Index,
            // matches no action.
            app.MapControllerRoute("default", "{controller}/{action=Index}/{id}");
            app.Run();
        }
    }
}
