/*
 * Builds a car with a body, an impulse script and touch input, holds the race and steer-left
 * buttons and Fire1, presses E once, then prints five frames at 0.1 seconds each.
 */
using System;
using BRIDAVEX;
using UnityEngine;

GameObject car = new GameObject();
Rigidbody body = car.AddComponent<Rigidbody>();
car.AddComponent<RigidbodyImpulse>();
TouchInputManager touch = car.AddComponent<TouchInputManager>();
touch.FncRace(true, 1f, 2f, "Vertical");
touch.FncSteerLeft(true, -1f, 2f, "Horizontal");
Input.buttonsHeld.Add("Fire1");
Input.keysDown.Add(KeyCode.E);
Time.deltaTime = 0.1f;
for (int frame = 1; frame <= 5; frame++)
{
    car.SendMessage("Update");
    Input.keysDown.Clear();
    Console.WriteLine($"frame {frame}: velocity {body.velocity}, Horizontal {touch.GetAxis("Horizontal"):F2}, Vertical {touch.GetAxis("Vertical"):F2}");
}
