using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh, as the example host does, on a persistent folder of its own.
public abstract class GameTest : IDisposable
{
	protected readonly StringWriter log = new StringWriter();
	private readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Console.SetOut(log);
		Restart();
	}

	protected static void Restart()
	{
		Scene.Load();
		Scene.Start();
	}

	public virtual void Dispose()
	{
		Console.SetOut(console);
		Directory.Delete(Application.persistentDataPath, true);
	}
}
