/*
 * Tracks network statistics for one connection: round-trip time and size for each request, and how
 * long each disconnection lasts. RecordRequest must come before EndRecord with the same token.
 * EndRecord adds the reply size, updates the maxima and keeps a running mean of bytes per request.
 * RecordConnected counts connections and folds the time since lastDisconnectedTime into a running
 * mean.
 */
using System;
using UnityEngine;

namespace com.torvinex.network
{
    public class ConnectionSessionStats
    {
        public long logNumber;
        public int numOfConnectAttempts;
        public int numOfConnectedSession;    // number of session connected
        public double disconnectionLength; // Average length of disconnection
        public int disconnectionSessionCount;
        public long maxResponseTime;   // milliseconds
        public long maxDataSize;   // highest amount of data sent and received for one request
        public double connectionRate;   // Average amount of data sent and received in bytes per request
        public int connectionRateCount;   
        public string tokenId;
        public int reqSize;
        public DateTime requestTime;
        public DateTime lastDisconnectedTime;

        public void RecordRequest(string tokenId, byte[] payload)
        {
            this.tokenId = tokenId;
            this.reqSize = payload.Length;
            this.requestTime = DateTime.UtcNow;
        }

        public void EndRecord(string tokenId, byte[] payload)
        {
            // Only a reply matching the latest RecordRequest token counts; a newer request
            // overwrites the token, so replies to older ones are dropped.
            if (this.tokenId == tokenId)
            {
                this.reqSize += payload.Length;
                var duration = (DateTime.UtcNow - this.requestTime);
                var d = (long)duration.TotalMilliseconds;
                if (d > this.maxResponseTime)
                {
                    this.maxResponseTime = d;
                }
                if (this.reqSize > this.maxDataSize)
                {
                    this.maxDataSize = this.reqSize;
                }

                var count = this.connectionRateCount + 1;
                // Incremental mean: old*n/(n+1) + size/(n+1); mean 100 over one request plus size
                // 300 gives 0.5*100 + 150 = 200.
                this.connectionRate = (this.connectionRateCount * 1.0 / count * 1.0) * this.connectionRate + (this.reqSize * 1.0 / count * 1.0);
                this.connectionRateCount = count;
            }
        }

        public void RecordConnected()
        {
            this.numOfConnectedSession++;
            // Zero ticks means the default DateTime, so no disconnection sample is added.
            if (this.lastDisconnectedTime.Ticks != 0)
            {
                var duration = (DateTime.UtcNow - this.lastDisconnectedTime);
                var d = (long)duration.TotalMilliseconds;

                var count = this.disconnectionSessionCount + 1;
                this.disconnectionLength = (this.disconnectionSessionCount * 1.0 / count * 1.0) * this.disconnectionLength + (d * 1.0 / count * 1.0);
                this.disconnectionSessionCount = count;
            }
        }
    }
}
