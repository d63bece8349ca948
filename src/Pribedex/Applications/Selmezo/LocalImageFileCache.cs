using System;
using System.Collections.Generic;
using System.IO;

namespace Pribedex.Applications.Selmezo
{
  /// <summary>
  /// Allows SelmeZo to access image attachments from network locations that are sometimes too slow to use for real time loading.
  /// Instead, the image is copied to a local cache, and the local cached image file is used instead.
  /// </summary>
  public static class LocalImageFileCache
  {
    /// <summary>
    /// Creates the Images folder on first access, so every read of this property may touch the
    /// disk.
    /// </summary>
    private static string CacheFolder
    {
      get
      {
        string cacheFolder = Path.Combine(ProgramSettings.SaveDataLocation, "Images");
        if (!Directory.Exists(cacheFolder))
        {
          Directory.CreateDirectory(cacheFolder);
        }
        return cacheFolder;
      }
    }
    private static string CacheMapFileName
    {
      get
      {
        string cacheFile = Path.Combine(CacheFolder, "cache.bin");
        return cacheFile;
      }
    }
    private static Dictionary<string, string> m_remoteToLocalFileNameMap = new Dictionary<string,string>();
 
    /// <summary>
    /// Saves mapping of remote to local file names.
    /// </summary>
    public static void Save()
    {
      // OpenWrite does not truncate, so a shorter map leaves old trailing bytes; Load reads only
      // as many entries as the count says.
      using(FileStream fs = File.OpenWrite(LocalImageFileCache.CacheMapFileName))
      {
        using(BinaryWriter bw = new BinaryWriter(fs))
        {
          // Format: an Int32 count, then each remote and local path as length-prefixed strings, in
          // pairs.
          bw.Write(m_remoteToLocalFileNameMap.Count);
          foreach(var pair in m_remoteToLocalFileNameMap)
          {
            bw.Write(pair.Key);
            bw.Write(pair.Value);
          }
        }
      }
    }
    /// <summary>
    /// Loads mapping of remote to local file names.
    /// </summary>
    public static void Load()
    {
      m_remoteToLocalFileNameMap = new Dictionary<string, string>();
      if (File.Exists(LocalImageFileCache.CacheMapFileName))
      {
        using (FileStream fs = File.OpenRead(LocalImageFileCache.CacheMapFileName))
        {
          using (BinaryReader br = new BinaryReader(fs))
          {
            int entryCount = br.ReadInt32();
            for (int i = 0; i < entryCount; i++)
            {
              string remote = br.ReadString();
              string local = br.ReadString();
              // Add throws on a duplicate remote path, aborting the load.
              m_remoteToLocalFileNameMap.Add(remote, local);
            }
          }
        }
      }
    }
    /// <summary>
    /// Gets the file name of the desired image, given the full path to a file.  If the full path
    /// exists, then the image will be cached and the local path will be used.
    /// </summary>
    public static string GetImageFileName(string remotePath)
    {
      if(String.IsNullOrEmpty(remotePath))
      {
        return String.Empty;
      }
      string retVal = remotePath;
      FileInfo remoteFileInfo = new FileInfo(remotePath);
      if (remoteFileInfo.Exists)
      {
        if (m_remoteToLocalFileNameMap.ContainsKey(remotePath))
        {
          string localFileName = m_remoteToLocalFileNameMap[remotePath];
          FileInfo localFileInfo = new FileInfo(localFileName);
          // The cached copy is refreshed when timestamp or size differs; File.Copy gives the copy
          // a new write time, so this can re-copy on every call.
          if (localFileInfo.LastWriteTime != remoteFileInfo.LastWriteTime || localFileInfo.Length != remoteFileInfo.Length)
          {
            System.IO.File.Copy(remotePath, localFileName, true);
          }
          retVal = m_remoteToLocalFileNameMap[remotePath];
        }
        else
        {
          if (Directory.Exists(CacheFolder))
          {
            // A random name avoids collisions between remote files that share a name; the
            // extension is kept so the image type is still recognisable.
            string localFileName = Path.Combine(CacheFolder, String.Format("{0}{1}", Path.GetRandomFileName(), remoteFileInfo.Extension));
            System.IO.File.Copy(remotePath, localFileName, true);
            // New mappings stay in memory until Save is called.
            m_remoteToLocalFileNameMap.Add(remotePath, localFileName);
            retVal = localFileName;
          }
        }
      }
      else
      {
        // remote file isn't available, so check to see if there's a local cached copy
        if (m_remoteToLocalFileNameMap.ContainsKey(remotePath))
        {
          retVal = m_remoteToLocalFileNameMap[remotePath];
        }
      }
      return retVal;
    }
  }
}
