/*
 * Checks the impulse and touch-axis scripts on one car object by sending Update frames through the
 * stub engine and reading the body velocity or an axis value. Each test gets a fresh car from the
 * constructor, while Input state is static and carries over between tests.
 */
using System;
using BRIDAVEX;
using UnityEngine;
using Xunit;

public class Tests
{
    private readonly GameObject car = new();
    private readonly Rigidbody body;
    private readonly TouchInputManager touch;

    public Tests()
    {
        body = car.AddComponent<Rigidbody>();
        car.AddComponent<RigidbodyImpulse>();
        touch = car.AddComponent<TouchInputManager>();
        // buttonsHeld is static and outlives each instance, and one test clears it, so every
        // instance adds Fire1 again.
        Input.buttonsHeld.Add("Fire1");
        Time.deltaTime = 0.1f;
    }

    private float Frames(int count, string axis = "Vertical")
    {
        for (int i = 0; i < count; i++)
        {
            car.SendMessage("Update");
            // Clearing after each frame makes a key press last one frame, since the stub keeps
            // keys down.
            Input.keysDown.Clear();
        }
        return touch.GetAxis(axis);
    }

    [Fact]
    public void Impulse_comes_once_per_key_down_along_the_normalized_direction()
    {
        car.GetComponent<RigidbodyImpulse>().direction = new Vector3(0, 0, 3);
        Input.keysDown.Add(KeyCode.E);
        Frames(2);
        // E is down only in the first of two frames, so 6 means one impulse, not two.
        Assert.Equal(6f, body.velocity.z);
    }

    [Theory]
    [InlineData("Vertical")]
    [InlineData("Horizontal")]
    public void Buttons_move_their_axis_while_the_pointer_is_over(string axis)
    {
        Action<bool, float, float, string> plus = axis == "Vertical" ? touch.FncRace : touch.FncSteerRight;
        Action<bool, float, float, string> minus = axis == "Vertical" ? touch.FncReverse : touch.FncSteerLeft;
        plus(true, 1f, 2f, axis);
        // One frame moves the axis by speed times deltaTime: 2 × 0.1 = 0.2 toward the target.
        Assert.Equal(0.2f, Frames(1, axis));
        plus(false, 1f, 2f, axis);
        Assert.Equal(0f, Frames(1, axis));
        minus(true, -1f, 2f, axis);
        Assert.Equal(-0.2f, Frames(1, axis));
    }

    [Fact]
    public void GetAxis_reads_axes_stopped_at_their_targets_back_to_0_without_Fire1()
    {
        touch.FncRace(true, 1f, 2f, "Vertical");
        touch.FncSteerLeft(true, -1f, 2f, "Horizontal");
        // Ten steps of 0.2 would pass 1 and -1, so these values show the axes stop at their
        // targets; an axis with no button reads 0.
        Assert.Equal((1f, -1f, 0f), (Frames(10), touch.GetAxis("Horizontal"), touch.GetAxis("Jump")));
        Input.buttonsHeld.Clear();
        Assert.Equal((0f, 0f), (Frames(6), touch.GetAxis("Horizontal")));
    }
}
