/*
 * Lists the files in the Data/Horizons folder under the application base directory as horizon
 * textures, each identified by its file name without extension.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Eltador.EltadorSettings;

namespace Eltador.Settings
{
    public class HorizonTexturesProvider : IHorizonTexturesProvider
    {
        public string RelativePath { get; }

        private string AbsolutePath { get; }

        public HorizonTexturesProvider()
        {
            this.RelativePath = Path.Combine("Data", "Horizons");
            this.AbsolutePath = Path.Combine(AppContext.BaseDirectory, this.RelativePath);
        }

        public IEnumerable<IHorizonTexture> GetAvailableTextures()
        {
            // Iterator: the directory is read only when enumeration starts, and Directory.GetFiles
            // throws at that point if the folder is missing. Subfolders are not searched.
            foreach (var fileName in Directory.GetFiles(this.AbsolutePath))
            {
                yield return new HorizonTexture(fileName,
                    Path.GetFileNameWithoutExtension(fileName));
            }
        }

        private class HorizonTexture : IHorizonTexture
        {
            public HorizonTexture(string fileName, string id)
            {
                FileName = fileName;
                Id = id;
            }

            public string FileName { get; }

            public string Id { get; }
        }
    }
}
