/*
 * Names the game's screen states and the three kinds of scrap.
 */
namespace Office_Affairs
{
    enum state { Load, Title, Play, SDG, Splash, Highscores }

    enum scrap_type { Large, Small, Girl }
}
