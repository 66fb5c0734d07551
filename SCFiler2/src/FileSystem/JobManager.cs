/*
 * Keeps a process-wide queue that runs one Job at a time. AddJob starts a job at once when none is
 * current and otherwise queues it. Each job's Finish event calls CurrentJobFinished, which starts
 * the next queued job or clears currentJob. The lock on the instance guards the queue and
 * currentJob, and the count of waiting jobs is printed to MainForm's job info area. CancelAllJob
 * empties the queue before cancelling the current job, so a start-next handler that runs
 * afterwards finds nothing left to start.
 */
using System;
using System.Collections.Generic;
using SCFiler2.ViewInterface;

namespace SCFiler2.FileSystem
{
	public class JobManager
	{
		public static JobManager Instance
		{
			get { return instance; }
		}

		private static JobManager instance = new JobManager();
		private Queue<Job> jobList = new Queue<Job>();
		private Job currentJob;

		private JobManager()
		{
		}

		/// <summary>
		/// Calls ThreadJoin on the current job, if any; with no current job it returns at once.
		/// </summary>
		public void WaitCurrentJobThreadEnd()
		{
			if( currentJob != null )
			{
				currentJob.ThreadJoin();
			}
		}

		public void CurrentJobFinished( object sender, EventArgs e )
		{
			lock( this )
			{
				if( jobList.Count > 0 )
				{
					currentJob = jobList.Dequeue();
					MainForm.Instance.PrintToJobInfoArea( "待ちJob:" + jobList.Count );
					// Execute runs while the lock is held; if the job finishes on this same
					// thread, its Finish handler re-enters this lock, which a C# lock allows.
					currentJob.Execute();
				}
				else
				{
					currentJob = null;
					MainForm.Instance.PrintToJobInfoArea( "" );
				}
			}
		}

		/// <summary>
		/// Same steps as CurrentJobFinished; neither AddJob nor ExecuteJobNow subscribes it.
		/// </summary>
		public void CurrentJobCanceled( object sender, EventArgs e )
		{
			lock( this )
			{
				if( jobList.Count > 0 )
				{
					currentJob = jobList.Dequeue();
					MainForm.Instance.PrintToJobInfoArea( "待ちJob:" + jobList.Count );
					currentJob.Execute();
				}
				else
				{
					currentJob = null;
					MainForm.Instance.PrintToJobInfoArea( "" );
				}
			}
		}

		public void AddJob( Job job )
		{
			lock( this )
			{
				// The handler is attached before Execute, so even a job that finishes during
				// Execute reaches CurrentJobFinished.
				job.Finish += CurrentJobFinished;
				if( currentJob == null )
				{
					currentJob = job;
					job.Execute();
				}
				else
				{
					jobList.Enqueue( job );
					SCFiler2System.ShowHistoryMessage( "ジョブを追加しました" );
				}
				MainForm.Instance.PrintToJobInfoArea( "待ちJob:" + jobList.Count );
			}
		}

		/// <summary>
		/// Runs a job at once, bypassing the queue, and throws if a job is already current; once it
		/// finishes, queued jobs follow as usual.
		/// </summary>
		public void ExecuteJobNow( Job job )
		{
			lock( this )
			{
				if( currentJob != null )
				{
					throw new Exception( "システム内の状態が不正です" );
				}
			}
			job.Finish += CurrentJobFinished;
			currentJob = job;
			currentJob.Execute();
		}

		/// <summary>
		/// True while a job is running, whether or not others are queued.
		/// </summary>
		public bool HasActiveJob
		{
			get
			{
				lock( this )
				{
					if( currentJob == null )
					{
						return false;
					}
					return true;
				}
			}
		}

		public void CancelAllJob()
		{
			lock( this )
			{
				jobList.Clear();
				if( currentJob != null )
				{
					currentJob.Cancel();
				}
			}
		}
	}
}
