using System.Linq;
using UnityEngine;
using Xunit;

public class GameStartTests : EngineTest {
    [Fact]
    public void GameSceneStartsThroughGameInitializer() {
        Scenes.Register();
        Scenes.ChooseRun();
        Application.LoadLevel("Game");
        Host.Frame();

        Transform dude = DudeDeathController.Instance.PlayerTransform;
        Assert.Equal(3, Object.FindObjectsOfType<GameObjectRepooler>().Length);
        Assert.Equal(3f, dude.GetComponentsInChildren<CoinVacuumInitializer>().Single().SphereCollider.radius);
        Assert.Equal("dude_run_0", dude.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("HudWindow", Object.FindObjectsOfType<WindowTransitioner>().Single().name);
    }
}
