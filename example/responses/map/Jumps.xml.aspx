<?xml version="1.0" encoding="UTF-8"?>
<eveapi version="2">
  <result>
    <rowset name="solarSystems">
      <row solarSystemID="1" shipJumps="42" />
      <row solarSystemID="2" shipJumps="7" />
      <row solarSystemID="4" shipJumps="15" />
    </rowset>
  </result>
</eveapi>
