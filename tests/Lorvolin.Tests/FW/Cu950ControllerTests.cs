/*
 * Drives a Cu950Controller in CU980 mode from the test's own TcpClient on the loopback address,
 * which builds frames the way the controller reads them, and checks the key, joystick and error
 * events those frames raise. All three event handlers feed one BlockingCollection, and Next takes
 * from it with a timeout, so events are asserted in the order the controller raised them. The send
 * delegate keeps the AES-CBC chaining state in iv across calls, so frames must go out in order,
 * and a frame built to fail its check must not advance that state. Two more tests cover a second
 * controller refused on the busy port and the round trip of the CU980CH hex cipher.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using Lorvolin.Bus.Asx.FW.AsEK;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Xunit;

namespace Lorvolin.Tests.FW
{
    public class Cu950ControllerTests
    {
        /// <summary>The CU980 port, fixed in Cu950TcpTransport</summary>
        private const int CU980_PORT = 7401;

        /// <summary>
        /// A TcpClient on 127.0.0.1 plays the CU980: framed, AES-CBC encrypted, SHA-256 checked data.
        /// </summary>
        [Fact]
        public void Cu980FramesRaiseKeyJoystickAndErrorEvents()
        {
            // One queue for all three events keeps their relative order, which the assertions rely
            // on.
            BlockingCollection<EventArgs> events = new BlockingCollection<EventArgs>();
            using (Cu950Controller controller = new Cu950Controller())
            {
                controller.KeyPressEX += (s, e) => events.Add(e);
                controller.JoystickMove += (s, e) => events.Add(e);
                controller.Error += (s, e) => events.Add(e);
                ControllerSettingData setting = new ControllerSettingData(ControllerSettingData.Mode.CU980, IPAddress.Loopback,
                    string.Empty, new Dictionary<string, ControllerSettingData.CustomizeKey>());
                // Start must succeed before the client connects, because the client below opens
                // the CU980 port that the controller takes.
                Assert.True(controller.Start(setting));
                try
                {
                    using (TcpClient device = new TcpClient())
                    {
                        device.Connect(IPAddress.Loopback, CU980_PORT);
                        // The key must match the one the controller derives from its setting,
                        // which holds the same loopback address and empty string.
                        byte[] key = new CU980KeyManager().MakeKey(IPAddress.Loopback, string.Empty);
                        // The first IV is the first 16 key bytes in reverse order.
                        byte[] iv = key.Take(16).Reverse().ToArray();
                        // The number of bytes to write before a 200 ms pause; with 0, each frame
                        // goes out in one piece.
                        int split = 0;
                        Action<string, bool> send = (message, breakCheck) =>
                        {
                            // STX and ETX wrap the text, then zero bytes pad it to whole 16-byte
                            // AES blocks: for example, \x02A1+\x03 is 5 bytes and becomes 16.
                            byte[] plain = Encoding.ASCII.GetBytes("\x02" + message + "\x03");
                            Array.Resize(ref plain, (plain.Length + 15) / 16 * 16);
                            byte[] cipher = new AesCryptgraphy().Encrypt(plain, iv, key);
                            // The check value is SHA-256 over the key repeated four times,
                            // followed by the cipher text.
                            byte[] hash = SHA256.Create().ComputeHash(key.Concat(key).Concat(key).Concat(key).Concat(cipher).ToArray());
                            if (breakCheck)
                            {
                                // Flipping one hash byte makes the frame fail its check, and iv is
                                // left as it was, because the frame after it must still chain from
                                // the last good frame.
                                hash[0] ^= 0xFF;
                            }
                            else
                            {
                                // CBC chaining carries across frames: the next frame's IV is the
                                // last cipher block of this one.
                                iv = cipher.Skip(cipher.Length - 16).ToArray();
                            }
                            // The length counts the cipher plus the 32-byte hash: one 16-byte
                            // block gives 48, sent big-endian as 0x00 0x30 after STX.
                            int length = cipher.Length + hash.Length;
                            byte[] frame = new byte[] { 0x02, (byte)(length >> 8), (byte)length }.Concat(cipher).Concat(hash).Concat(new byte[] { 0x03 }).ToArray();
                            // When split is above 0, the frame goes out in two writes 200 ms
                            // apart, so the controller has to join the segments; when it is 0, the
                            // first write sends nothing.
                            device.GetStream().Write(frame, 0, split);
                            System.Threading.Thread.Sleep(split > 0 ? 200 : 0);
                            device.GetStream().Write(frame, split, frame.Length - split);
                            System.Threading.Thread.Sleep(50);
                        };

                        // Camera number 12, then the camera key
                        foreach (string message in new[] { "A1+", "A1-", "A2+", "A2-", "AB+", "AB-" })
                        {
                            send(message, false);
                        }
                        // The first event taken must already be the camera key's, carrying the
                        // collected number 12, so the digit keys are expected to raise no event of
                        // their own before it.
                        Cu950KeyEventArgs keyEvent = Assert.IsType<Cu950KeyEventArgs>(Next(events));
                        Assert.Equal(Cu950Function.StartCamera, keyEvent.Code);
                        Assert.Equal(12, keyEvent.Number);
                        Assert.Equal(ThreadStatus.Inside, keyEvent.Thread);

                        // Joystick down-left: pan 0x10, tilt 0x20, zoom 3
                        send("Bb10203", false);
                        Cu950JoystickEventArgs joystick = Assert.IsType<Cu950JoystickEventArgs>(Next(events));
                        // Direction b makes pan and tilt negative, while zoom keeps its value.
                        Assert.Equal(new[] { -16, -32, 3 }, new[] { joystick.Pan, joystick.Tilt, joystick.Zoom });

                        // A frame failing its check is dropped; the tamper report, split across two segments, raises the error event
                        send("Bh05050", true);
                        // From here on, each frame is written in two parts: the first 10 bytes,
                        // then the rest.
                        split = 10;
                        send("$0", false);
                        // The next event is the error, which shows that the tampered frame raised
                        // nothing and that the following frame still decodes with the unchanged
                        // IV.
                        Cu950ErrorEventArgs error = Assert.IsType<Cu950ErrorEventArgs>(Next(events));
                        Assert.Equal(ErrorType.TamperDetectionError, error.Error);
                    }
                }
                finally
                {
                    // Stop runs in finally so that the port is freed even when an assertion fails,
                    // letting a later Start on it succeed.
                    controller.Stop();
                }
            }
        }

        [Fact]
        public void SecondStartOnTheSamePortRaisesPortRepeatError()
        {
            ControllerSettingData setting = new ControllerSettingData(ControllerSettingData.Mode.CU980, IPAddress.Loopback,
                string.Empty, new Dictionary<string, ControllerSettingData.CustomizeKey>());
            using (Cu950Controller first = new Cu950Controller())
            using (Cu950Controller second = new Cu950Controller())
            {
                ErrorType error = ErrorType.None;
                // Records the last error the second controller raises.
                second.Error += (s, e) => error = e.Error;
                Assert.True(first.Start(setting));
                try
                {
                    // The first controller holds the port, so the second Start returns false, and
                    // it has already raised PortRepeatError by the time it returns.
                    Assert.False(second.Start(setting));
                    Assert.Equal(ErrorType.PortRepeatError, error);
                }
                finally
                {
                    first.Stop();
                }
            }
        }

        /// <summary>
        /// The CU980CH cipher: hex text, each byte chained to the one before.
        /// </summary>
        [Fact]
        public void SimpleCipherDecodesWhatItEncodes()
        {
            byte[] key = new CU980KeyManager().MakeKey(IPAddress.Loopback, "1234");
            byte[] plain = Encoding.ASCII.GetBytes("\x02Bb10203\x03");
            SimpleCryptgraphy cipher = new SimpleCryptgraphy();
            byte[] encoded = cipher.Encode(plain, key);
            // Each plain byte becomes two lowercase hex characters, so 9 plain bytes give 18.
            Assert.Equal(plain.Length * 2, encoded.Length);
            Assert.All(encoded, b => Assert.Contains((char)b, "0123456789abcdef"));
            Assert.Equal(plain, cipher.Decode(encoded, key));
        }

        private static EventArgs Next(BlockingCollection<EventArgs> events)
        {
            EventArgs e;
            // Waits up to 5000 ms, so a missing event fails with a message instead of blocking the
            // test.
            Assert.True(events.TryTake(out e, 5000), "no event");
            return e;
        }
    }
}
