/*
 * Drives Game1 frame by frame through the console Guide and folder storage stubs; Start queues
 * console answers and runs frames until Title.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework.Storage;
using Office_Affairs;
using Xunit;

public class GameTests
{
    static Game1 Start(string folder, string input)
    {
        StorageDevice.Folder = folder;
        Console.SetIn(new StringReader(input));
        Game1 game = new Game1();
        game.RunOneFrame();
        Assert.Equal(state.Splash, game.State);
        game.State = state.SDG;
        for (int i = 0; i < 300 && game.State != state.Title; i++) game.RunOneFrame();
        return game;
    }

    [Fact]
    public void Starts_on_the_splash_screen_and_plays_without_a_storage_device()
    {
        // A temp file at the storage path gives a null device; answer 1 plays without saving.
        Game1 game = Start(Path.GetTempFileName(), "1");
        Assert.True(game.Error.No_Load && !game.Highscore.Active);
    }

    [Fact]
    public void Scraps_hurt_once_and_girls_count()
    {
        Game1 game = Start(Path.GetTempFileName(), "1");
        game.New_Round();
        foreach (scrap_type type in new[] { scrap_type.Large, scrap_type.Large, scrap_type.Girl })
        {
            // At zero speed each scrap sits on the man: only the first Large costs 0.25, the
            // second arriving while invulnerable.
            game.Scraps.Add(new scrap(null, game.Man.Position, 0, 50, type));
            game.Update_Play();
        }
        Assert.True(game.Man.Life == 0.75f && game.Score.Score1 == 1 && game.Texts.Count == 1);
    }

    [Fact]
    public void High_scores_are_named_ranked_saved_and_read_back()
    {
        string folder = Path.GetTempFileName() + "d";
        // A missing path becomes a new folder; round one is named Ann, and round two's empty
        // answer becomes Player.
        Game1 game = Start(folder, "Ann\n\n");
        for (int affairs = 1; affairs < 3; affairs++)
        {
            game.New_Round();
            game.Score.Score1 = affairs;
            game.Man.Life = 0;
            game.Update_Play();
            for (int i = 0; i < 300 && !game.Highscore.Entered; i++) game.RunOneFrame();
        }
        // A fresh game reads the file back, two affairs ranking first.
        score[] table = Start(folder, "").Highscore.Score;
        Assert.Equal("Player Ann", table[0].Name + " " + table[1].Name);
    }
}
