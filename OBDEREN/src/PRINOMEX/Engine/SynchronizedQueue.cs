/*
 * Passes items between threads and blocks readers while empty: Enqueue adds under a mutex and
 * raises a semaphore count, and Dequeue waits for a count and the mutex together before removing
 * one item.
 */
using System.Collections.Generic;
using System.Threading;
using System.Runtime.CompilerServices;

namespace PRINOMEX.Engine
{
    public sealed class SynchronizedQueue<T>
    {
        // Fields
        private System.Collections.Generic.Queue<T> m_queue;
        private System.Threading.Semaphore m_QueueNotEmpty;
        private System.Threading.Mutex m_QueueLock;
        private System.Threading.WaitHandle[] m_QueueNotEmptyAndNotLocked;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SynchronizedQueue()
        {
            this.m_queue = new Queue<T>();
            // Starting at zero makes Dequeue block until something is enqueued; at most 1000
            // counts can be outstanding.
            this.m_QueueNotEmpty = new Semaphore(0, 1000);
            this.m_QueueLock = new Mutex(false);
            this.m_QueueNotEmptyAndNotLocked = new WaitHandle[] { this.m_QueueNotEmpty, this.m_QueueLock };
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Enqueue(T item)
        {
            this.m_QueueLock.WaitOne();
            try
            {
                // Released while holding the lock, before the item is added, so a full count adds
                // nothing; a woken consumer still needs the lock and so always finds the item.
                this.m_QueueNotEmpty.Release();
                this.m_queue.Enqueue(item);
            }
            finally
            {
                this.m_QueueLock.ReleaseMutex();
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T Dequeue()
        {
            // WaitAll takes one count and the lock in a single wait, so no other thread can change
            // the queue before the Dequeue below.
            WaitHandle.WaitAll(this.m_QueueNotEmptyAndNotLocked);
            T item = this.m_queue.Dequeue();
            // A mutex is owned by the thread that acquired it, so it is released here on the
            // thread that took it in WaitAll.
            this.m_QueueLock.ReleaseMutex();
            return item;
        }
    }
}
