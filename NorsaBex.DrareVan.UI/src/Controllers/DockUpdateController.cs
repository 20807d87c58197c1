using System;
using System.Linq;
using NorsaBex.DrareVan.Models;
using NorsaBex.DrareVan.Repositories;

namespace NorsaBex.DrareVan.UI.Controllers
{
    public class DockUpdateController
    {
        private IAllAppsRepository _repository;

        public DockUpdateController(IAllAppsRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// True when the store lists the Dock with a version newer than the running one.
        /// </summary>
        public bool DockUpdateAvailable
        {
            get
            {
                var dock = _repository.AllProducts.FirstOrDefault(p => p.Guid == Constants.AppGuid.Dock);
                return dock != null
                    && Version.TryParse(dock.Version, out var storeVersion)
                    && storeVersion > Version.Parse(Constants.DockConstant.DockVersion);
            }
        }
    }
}
