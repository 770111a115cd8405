// Stand-in for the game's web server: answers POST /in_app_ad.php with the text of the ad-list file
// given as --adlist (an app a record, "name|description|icon|url|"), and GET /icons/{name} with a blank
// placeholder image. Start it with --urls http://127.0.0.1:PORT and point the game's http_proxy at it.
WebApplication app = WebApplication.Create(args);
string adList = app.Configuration["adlist"];
byte[] blankIcon = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4//8/AAX+Av4N70a4AAAAAElFTkSuQmCC");

app.MapPost("/in_app_ad.php", () => File.ReadAllText(adList));
app.MapGet("/icons/{name}", (string name) => Results.File(blankIcon, "image/png"));
app.Run();
