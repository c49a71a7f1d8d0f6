using System;

namespace AlriRia
{
    partial class CProjector
    {
        private sealed partial class _Barco
        {
            /// <summary>
            /// The status requests of one round, each a command whose reply pOnEvaluateData parses:
            /// lamp (103), douser (33), macro list (232, 5) and current macro (232).
            /// </summary>
            private static readonly byte[][] vStatusRequests = new byte[][]
            {
                new byte[] { 103 },
                new byte[] { 33, 66 },
                new byte[] { 232, 5 },
                new byte[] { 232, 6 }
            };

            /// <summary>
            /// Sends the status requests one after another, each after the reply to the one before.
            /// A round starts once TimeoutStatus has passed since the last one; a reply missing for
            /// TimeoutStatus ms raises StatusNotReceived and ends the round.
            /// </summary>
            private void pRequestStatus()
            {
                int i;

                if (!pCheckStatusTime() || !pChkBarcoConn())
                {
                    return;
                }

                if (vRead.vStage == EnumReadStage.Idle)
                {
                    vRead.vIndex = 0;
                }
                else
                {
                    // The reply is the frame whose command byte is the request's, from its 254,0
                    // header up to a closing 255; an acknowledgement before it is passed over.
                    vRead.vBuffer.Clear();
                    try
                    {
                        byte[] vResponse = Data.vResponse.ToArray();
                        for (i = 0; i <= vResponse.Length - 3; i++)
                        {
                            if (vResponse[i] == 254 && vResponse[i + 1] == 0 && vResponse[i + 2] == vStatusRequests[vRead.vIndex][0])
                            {
                                vRead.vBuffer.AddRange(new ArraySegment<byte>(vResponse, i, vResponse.Length - i));
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                    if (vRead.vBuffer.Count < 5 || vRead.vBuffer[vRead.vBuffer.Count - 1] != 255)
                    {
                        if (vRead.swStage.ElapsedMilliseconds >= TimeoutStatus)
                        {
                            vRead.vStage = EnumReadStage.Idle;
                            Data.swStatusTimeout.Restart();
                            FireError(EnumError.StatusNotReceived, string.Empty);
                        }
                        return;
                    }

                    // The receive handler parses replies only on a persistent connection.
                    if (!AlwaysConnected && pOnEvaluateData(vRead.vBuffer.ToArray()))
                    {
                        Data.vStatusChanged = true;
                    }

                    vRead.vIndex++;
                    if (vRead.vIndex >= vStatusRequests.Length)
                    {
                        vRead.vStage = EnumReadStage.Idle;
                        Data.swStatusTimeout.Restart();
                        return;
                    }
                }

                Data.vResponse.Clear();
                if (pSend(pBuildMessage(vStatusRequests[vRead.vIndex]), true))
                {
                    vRead.vStage = EnumReadStage.Request;
                    vRead.swStage.Restart();
                    if (!AlwaysConnected)
                    {
                        Data.swConnected.Restart();
                    }
                }
            }
        }
    }
}
