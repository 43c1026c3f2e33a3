// The start: makes the scene from the real scripts and plays a frame a line of standard input. A line's
// words are the keys held down (w a s d upArrow downArrow leftArrow rightArrow); "Goal" or
// "Goal_for_Player2" makes the ball touch that goal; other words do nothing. A frame prints a line.
using System;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;

public class Program
{
    public readonly GameObject red = new GameObject("Player_Red"), blue = new GameObject("Player_Blue"),
        ball = new GameObject("Ball") { tag = "Ball" }, goal = new GameObject("Goal"),
        goalForPlayer2 = new GameObject("Goal_for_Player2"), popup = new GameObject("Popup");
    private readonly Text player1 = new GameObject("Player1").AddComponent<Text>(),
        player2 = new GameObject("Player2").AddComponent<Text>();

    public Program()
    {
        red.AddComponent<Rigidbody2D>();
        red.AddComponent<Player_Red_Sprite>();
        blue.AddComponent<Rigidbody2D>();
        blue.AddComponent<Player_Blue_Sprite>();
        player1.text = "Player1: 0";
        player2.text = "Player2: 0";
        goal.AddComponent<Goal>().scoreTable = player2;
        goalForPlayer2.AddComponent<Goal_for_Player2>().scoreTable = player1;
        // The popup waits hidden until ShowImage shows it.
        popup.SetActive(false);
        new GameObject("ShowImage").AddComponent<ShowImage>().popupObject = popup;
    }

    public string Play(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        Keyboard.Hold(words);
        foreach (GameObject target in new[] { goal, goalForPlayer2 })
        {
            foreach (string word in Array.FindAll(words, word => word == target.name))
            {
                target.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = ball });
            }
        }
        Host.Step();
        return $"{Time.frameCount} red {(Vector2)red.transform.position} blue {(Vector2)blue.transform.position} " +
            $"ball {(Vector2)ball.transform.position} {player1.text} {player2.text} " +
            $"popup {(popup == null ? "gone" : popup.activeSelf ? "shown" : "hidden")}";
    }

    private static void Main()
    {
        Program game = new Program();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Console.WriteLine(game.Play(line));
        }
    }
}
